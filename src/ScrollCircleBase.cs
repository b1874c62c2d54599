/*
 * Enums for the scroll axis and for the stages of snapping to a target.
 */
using UnityEngine;

public enum ScrollDir
{
    Horizontal,
    Vertical
}

public enum SnapStatus
{
    NoTargetSet,
    TargetHasSet,
    SnapMoving,
    SnapMoveFinish
}
