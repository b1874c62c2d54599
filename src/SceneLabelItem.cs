/*
 * Shows the total coins for its scene on a label. The total is refreshed when SceneId is set and
 * about every two seconds in Update. The label is hidden when the total is zero.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SceneLabelItem : MonoBehaviour
{
    private int sceneId;

    public int SceneId
    {
        get { return sceneId; }
        set
        {
            sceneId = value;
            
            OnSceneCoinChanged();
        }
    }
    [SerializeField]
    private Text numText;

    float timeCount = 0;

    // Update is called once per frame
    void Update()
    {
        timeCount += Time.deltaTime;
        // The timer resets to 0 instead of subtracting 2, so each interval runs slightly over two
        // seconds.
        if (timeCount > 2f)
        {
            timeCount = 0;
            OnSceneCoinChanged();
        }
    }

    void OnSceneCoinChanged()
    {
        List<CoinManager.ExhibitionCoin> coins = SingleTonBase<CoinManager>.Instance.GetCoinsBySceneId(SceneId);
        int num = 0;
        // A null list counts as 0, which hides the label.
        if (coins != null)
        {
            for (int i = 0; i < coins.Count; i++)
            {
                num += coins[i].totalNum;
            }
        }

        if (num > 0)
        {
            numText.gameObject.SetActive(true);
            numText.text = num.ToString();
        }
        else
            numText.gameObject.SetActive(false);
    }
}
