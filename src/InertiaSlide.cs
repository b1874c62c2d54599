/*
 * Plain data: a target position and a time for a move.
 */
using UnityEngine;

public class InertiaSlide
{
    public Vector3 movePos;
    public float moveTime;
}
