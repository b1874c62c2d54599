using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 轮次选中
/// </summary>
public class RoundPanel:MonoBehaviour
{
    [SerializeField]
    private Image imgLevel;
    [SerializeField]
    private Sprite[] sprLevels;

    /// <summary>
    /// 设置当前轮次
    /// </summary>
    /// <param name="round"></param>
    public void SetRound(int round)
    {
        // Rounds are 1-based: round 1 shows the first sprite, so round must be between 1 and the
        // sprite count.
        imgLevel.sprite = sprLevels[round - 1];
    }
}
