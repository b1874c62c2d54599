/*
 * Marks a GameObject with an integer exhibitionId and has no behaviour.
 */
using UnityEngine;

public class NavCollider : MonoBehaviour
{
    public int exhibitionId;
}
