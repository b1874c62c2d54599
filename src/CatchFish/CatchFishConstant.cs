using UnityEngine;

/// <summary>
/// Unity stores enum fields as their numbers, so inserting or reordering members changes saved
/// values.
/// </summary>
public enum ListItemArrangeType
{
    TopToBottom,
    BottomToTop,
    LeftToRight,
    RightToLeft,
}

public enum ItemCornerEnum
{
    LeftBottom,
    LeftTop,
    RightTop,
    RightBottom,
}

namespace CatchFish
{
    public enum GameType
    {
        Normal,
        Activity
    }

    public enum WeaponType
    {
        None,
        WeaponBase,
        YuWang
    }
}
