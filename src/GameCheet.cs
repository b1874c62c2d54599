/*
 * Lets a developer send server requests from the Unity Inspector. Ticking one of the bool fields
 * makes the next Update send one money-change or bag-item request through AquariumMainGame, then
 * untick the field. Every request uses itemId and itemCount, except the exhibition request.
 */
using UnityEngine;

public class GameCheet : MonoBehaviour
{
    [SerializeField]
    private bool sendExhibition;
    [SerializeField]
    private int exhibitionID;
    [SerializeField]
    private bool sendCurrency;
    [SerializeField]
    private int itemId;
    [Tooltip("减道具：数值前加负号")]
    [SerializeField]
    private int itemCount;

    [Header("添加鱼")]
    [SerializeField]
    private bool addFish;

    [Header("添加装饰品")]
    [SerializeField]
    private bool addZhuangshipin;

    void Update()
    {
        
        if (sendCurrency)
        {
            // The flag is cleared before the request, so each tick sends one request and not one
            // per frame.
            sendCurrency = false;
            AquariumMainGame.Instance.RequestMoneyChange(itemId, itemCount);
        }
        if (sendExhibition)
        {
            sendExhibition = false;
            // Uses the money-change request with the fixed item id 999000 and passes exhibitionID
            // in the count slot.
            AquariumMainGame.Instance.RequestMoneyChange(999000, exhibitionID);
        }


        if (addFish)
        {
            addFish = false;
            // The fish and addZhuangshipin requests differ only in BagType: 1 here and 0 below.
            AquariumMainGame.Instance.RequestBagItemUpdate(
                new Protobuf.ReqBagItemUpdate { ItemId = itemId, ItemSum = itemCount, BagType =1 });
        }

        if (addZhuangshipin)
        {
            addZhuangshipin = false;
            AquariumMainGame.Instance.RequestBagItemUpdate(
                new Protobuf.ReqBagItemUpdate { ItemId = itemId, ItemSum = itemCount, BagType = 0 });
        }
    }
}
