using Protobuf;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 抽奖数据监视器
/// </summary>
public class LotteryDataMonitor : MonoBehaviour
{

    List<LotteryData> list;
    // Start is called before the first frame update
    void Start()
    {
        AquariumMainGame.Instance.onLotteryListChange += OnLotteryListChanged;
        OnLotteryListChanged();
    }

    void OnLotteryListChanged()
    {
        // The list reference is replaced on each change event, so Update always scans the latest
        // data.
        list = AquariumMainGame.Instance.GetLotteryDatas();
    }

    // Update is called once per frame
    void Update()
    {
        if(list!=null)
        {
            for(int i= 0;i< list.Count;i++)
            {
                //抽奖数据走完，重新请求.
                if (list[i].ResetTime != -1 && list[i].ResetTime < TimeManager.Instance.CurMillisecond)
                {

                    // Cleared before requesting so only one request goes out until the change
                    // event supplies a new list.
                    list = null;
                    AquariumMainGame.Instance.RequestLotteryList(null);
                    break;
                }
            }
        }
    }
}
