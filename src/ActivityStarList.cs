using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Row of stars for the daily-star activity: NumLimmit stars are shown, and the first CurrentNum
/// of them are lit.
/// </summary>
public class ActivityStarList : MonoBehaviour
{
    [SerializeField]
    private Image[] stars;
    [SerializeField]
    private Sprite starOn;
    [SerializeField]
    private Sprite starOff;

    private int numLimmit;
    private int currentNum;

    public int NumLimmit
    {
        get { return numLimmit; }
        set
        {
            numLimmit = value;
            Refresh();
        }
    }

    public int CurrentNum
    {
        get { return currentNum; }
        set
        {
            currentNum = value;
            Refresh();
        }
    }

    private void Refresh()
    {
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].gameObject.SetActive(i < numLimmit);
            stars[i].sprite = i < currentNum ? starOn : starOff;
        }
    }
}
