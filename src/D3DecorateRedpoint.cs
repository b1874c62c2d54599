/*
 * Shows a red point when at least one displayable decoration is unowned and both its prices are
 * within the player's gold and diamonds, checked each time the object is enabled.
 */
using System.Collections.Generic;
using UnityEngine;

public class D3DecorateRedpoint : MonoBehaviour{
    [SerializeField]
    private GameObject redPoint;
    private ItemData[] itemDatas;

    private void OnEnable()
    {
        List<D3BagItemData> roomItems = AquariumMainGame.Instance.GetBagItemDatas(0);

        if (itemDatas == null)
            itemDatas = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetAllItemDatas();
        redPoint.SetActive(false);
        for (int i = 0; i < itemDatas.Length; i++)
        {
            if (roomItems.Find(dec => dec.itemData.id == itemDatas[i].id)==null &&
                itemDatas[i].whetherShow == 1 &&
                itemDatas[i].buyPrice <= AquariumMainGame.Instance.Gold &&
                itemDatas[i].buyPrice2 <= AquariumMainGame.Instance.Zuan)
            {
                redPoint.SetActive(true);
                // The first match is enough; without any match the point stays hidden.
                return;
            }
        }
    }
}
