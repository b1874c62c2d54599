/*
 * Forwards its button click to the shared NiudanLotteryUI, asking it to request the turntable for
 * the inspector-set lotteryTypeId with the flag set to true.
 */
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

// 钻石抽奖
public class NiudanLotteryDiamondItemUI : MonoBehaviour
{
    [SerializeField] private Button btnConfirm;

    [SerializeField] private int lotteryTypeId;

    [SerializeField] private NiudanLotteryUI niudanLotteryUI;

    private void Start()
    {
        btnConfirm.AddListener(ConfirmBtnClick);
    }

    private void ConfirmBtnClick()
    {
        niudanLotteryUI.RequestLotteryTurntable(lotteryTypeId, true);
    }

    private void Update()
    {

    }
}
