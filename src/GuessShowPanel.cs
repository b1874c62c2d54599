/*
 * Shows both hands and the outcome of one guess, picking each sprite by the enum's integer value,
 * so the sprite arrays must follow the GuessType and GuessResult order.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuessShowPanel : MonoBehaviour
{
    [SerializeField]
    private Image imgHandL;
    [SerializeField]
    private Image imgHandR;
    [SerializeField]
    private Sprite[] sprHands;
    [SerializeField]
    private Image imgResult;
    [SerializeField]
    private Sprite[] sprResults;

    internal void Init(GuessType playerType, GuessType aiType, GuessResult result)
    {
        imgHandL.sprite = sprHands[((int)playerType)];
        imgHandR.sprite = sprHands[((int)aiType)];
        imgResult.sprite = sprResults[((int)result)];
    }
}
