/*
 * Shows a prize wheel for a lottery result. Open picks the shop or share layout and finds the
 * wheel slot whose type and amount match the first prize. After one second, it spins both the
 * arrow and the highlight to that slot. When the spin ends, the close button appears and the panel
 * closes itself two seconds later. If no slot matches, an error is logged and the panel closes at
 * once.
 */
using DG.Tweening;
using Protobuf;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LuckyWheelUI : UIBaseView
{
    [SerializeField] private Image imgBg;
    // 0：商城，1：分享
    [Tooltip("0：商城，1：分享")]
    [SerializeField] private Sprite[] imgSpr;
    [SerializeField] private RectTransform rectArr;
    [SerializeField] private GameObject goChooseState;
    private RectTransform chooseStateRect;

    private ResLotteryDraw lotteryDraw;
    private List<LotteryData> lotteryShop;
    private List<LotteryData> lotteryShare;
    private int _lotteryType;
    private LotteryData luckyItem;
    /// <summary>
    /// One wheel slot read from config: an item type and an amount, compared with a prize's
    /// Currency and Amount.
    /// </summary>
    public class LotteryData
    {
        public int type;
        public int num;
    }

    /// <summary>
    /// 打开界面
    /// </summary>
    /// <param name="lotteryType">当前所处界面 1:商城界面0:分享界面</param>
    public void Open(int lotteryType, ResLotteryDraw lotteryDraw)
    {
        base.Open();
        if (chooseStateRect == null)
        {
            chooseStateRect = goChooseState.GetComponent<RectTransform>();
        }
        _lotteryType = lotteryType;
        closeBtn.gameObject.SetActive(false);

        // 手动给每个区域赋值
        if (lotteryShop == null)
        {
            // 商城
            string[] Configures = DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(33).configure.Split(new char[] { ';' });
            // Both slot lists are parsed only on the first Open and reused afterwards. Each entry
            // is "type,num", and entries are separated by ';'.
            lotteryShop = new List<LotteryData>();
            // The segment after the final ';' is never parsed, so "1,100;2,5;" yields two slots.
            // Empty segments before it are skipped.
            for (int i = 0; i < Configures.Length - 1; i++)
            {
                if (string.IsNullOrEmpty(Configures[i])) continue;
                LotteryData item = new();
                item.type = int.Parse(Configures[i].Split(new char[] { ',' })[0]);
                item.num = int.Parse(Configures[i].Split(new char[] { ',' })[1]);
                lotteryShop.Add(item);
            }
        }
        if (lotteryShare == null)
        {
            // 分享
            string[] Configures = DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(34).configure.Split(new char[] { ';' });
            lotteryShare = new List<LotteryData>();
            for (int i = 0; i < Configures.Length - 1; i++)
            {
                if (string.IsNullOrEmpty(Configures[i])) continue;
                LotteryData item = new();
                item.type = int.Parse(Configures[i].Split(new char[] { ',' })[0]);
                item.num = int.Parse(Configures[i].Split(new char[] { ',' })[1]);
                lotteryShare.Add(item);
            }
        }

        // A slot's position in its list is its position on the wheel. The index stays 0 until a
        // match is found.
        int index = 0;
        luckyItem = null;
        // 根据传过来的奖励类型去取对应的道具类型与数量
        if (lotteryType == 1)
        {
            imgBg.sprite = imgSpr[0];
            for (int i = 0; i < lotteryShop.Count; i++)
            {
                if (lotteryShop[i].type == lotteryDraw.Prizes[0].Currency && lotteryShop[i].num == lotteryDraw.Prizes[0].Amount)
                {
                    index = i;
                    luckyItem = lotteryShop[i];
                    break;
                }
            }
        }
        else
        {
            imgBg.sprite = imgSpr[1];
            for (int i = 0; i < lotteryShare.Count; i++)
            {
                if (lotteryShare[i].type == lotteryDraw.Prizes[0].Currency && lotteryShare[i].num == lotteryDraw.Prizes[0].Amount)
                {
                    index = i;
                    luckyItem = lotteryShare[i];
                    break;
                }
            }
        }

        // Only Prizes[0] is looked up. When no slot matches, the panel closes before any spin
        // starts.
        if (luckyItem == null)
        {
            DebugUtil.LogError("客戶端不存在此类型道具：" + lotteryDraw.Prizes[0].Currency);
            base.Close();
            return;
        }
        else
            DebugUtil.LogError("type：" + luckyItem.type);

        this.lotteryDraw = lotteryDraw;
        goChooseState.SetActive(true);
        rectArr.rotation = Quaternion.Euler(0, 0, 0);
        chooseStateRect.rotation = Quaternion.Euler(0, 0, 0);

        base.Open();
        StartCoroutine(Play(index));
    }

    private float waitToPlayTime = 1f;
    private IEnumerator Play(int index)
    {
        yield return new WaitForSeconds(waitToPlayTime);
        Success(index);
    }

    private void Success(int index)
    {
        // Each slot spans 45 degrees and the target adds ten full turns clockwise. For index 3 the
        // angle is -3*45 - 3600 = -3735, so FastBeyond360 turns ten times plus 135 degrees over 5
        // seconds.
        chooseStateRect.DORotate(new Vector3(0, 0, -index * 45 - 360 * 10), 5, RotateMode.FastBeyond360).SetEase(Ease.InOutQuint);
        // 转动结束后
        rectArr.DORotate(new Vector3(0, 0, -index * 45 - 360 * 10), 5, RotateMode.FastBeyond360).SetEase(Ease.InOutQuint).OnComplete(() =>
        {
            // The close button, hidden in Open, is shown only once the spin finishes.
            closeBtn.gameObject.SetActive(true);
            //自动关闭面板
            StartCoroutine(AutoClose());
        });
    }

    private IEnumerator AutoClose()
    {
        yield return new WaitForSeconds(2);
        Close();
    }

    protected override void Close()
    {
        base.Close();
    }

}
