/*
 * Forwards the animator state-exit message to the linked FishMove's IdleEnd.
 */
using UnityEngine;

/// <summary>
/// 小鱼动画状态结束 状态机时用
/// </summary>
public class FishStateHandler : MonoBehaviour
{
    [SerializeField] private FishMove fishMove = null;

    public void OnStateExit()
    {
        fishMove.IdleEnd();
    }
}
