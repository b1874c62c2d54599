/*
 * Declares private fields for a recharge good, an inner grid transform, and a lucky-wheel count
 * and cooling time.
 */
using Google.Protobuf.Collections;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;


public class ShopItem : MonoBehaviour
{
    private Transform innerItemGrid;
    RechargeGood _rechargeData;
    private int luckyWheelLimitCount;

    private float luckyWheelCoolingTime;


    private void Awake()
    {

    }

    public void Init(RechargeGood rechargeData)
    {
    }
}
