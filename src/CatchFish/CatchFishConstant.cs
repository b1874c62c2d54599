/*
 * Holds enums for list arrangement direction, item corners, game modes and weapon kinds.
 */
using UnityEngine;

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
        Activity,
        /// <summary>
        /// These aliases share values, so CatchFish_Normal equals Normal (0) and CatchFish_Gold
        /// equals Activity (1); they compare equal and switch cases cannot list both.
        /// </summary>
        CatchFish_Normal = Normal, CatchFish_Gold = 1, CatchFish_Fish = 2, CatchFish_Diamond = 3, CatchFish_MatchContest = 4
    }

    public enum WeaponType
    {
        None,
        WeaponBase,
        YuWang
    }
}
