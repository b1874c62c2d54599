/*
 * Keeps a client-side copy of two bag lists, items and fish, each holding BagItemData entries in
 * ascending ItemId order. SetBagDatas replaces a whole list from a server reply, while AddBagItem,
 * ChangBagItem and the BagItemUpdate overloads adjust single entries. Lookups search by ItemId or
 * Uuid. Methods that switch on a BackType value pick their list from it; for other values their
 * lookups return zero, null or an empty list and their updates change nothing. Both lists are
 * created empty on first access through their properties.
 */
using System.Collections.Generic;
using Google.Protobuf.Collections;
using Protobuf;

public class GameBagData
{
    /// <summary>
    /// FishDatas creates this lazily. IsCanUseItem reads the field directly, so an untouched list
    /// counts as empty without being created.
    /// </summary>
    private RepeatedField<BagItemData> fishDatas;

    public RepeatedField<BagItemData> FishDatas
    {
        get
        {
            if (fishDatas == null)
                fishDatas = new RepeatedField<BagItemData>();
            return fishDatas;
        }
    }

    private RepeatedField<BagItemData> itemDatas;
    public RepeatedField<BagItemData> ItemDatas
    {
        get
        {
            if (itemDatas == null)
                itemDatas = new RepeatedField<BagItemData>();
            return itemDatas;
        }
    }

    /// <summary>
    /// Looks up the entry with data.value as the bag type and data.sn as the item id. It adds num
    /// to AvailableNum and returns the new count, leaving ItemSum unchanged.
    /// </summary>
    public int ChangBagItem(RandomDrop data, int num)
    {
        BagItemData itemData = GetBagItem(data.value, data.sn);
        itemData.AvailableNum += num;
        return itemData.AvailableNum;
    }

    /// <summary>
    /// Merges entries by Uuid. An existing entry gains data.value in both ItemSum and AvailableNum.
    /// Otherwise a new entry starts with both at data.value and Exhibition and Hall at zero, and is
    /// inserted in ItemId order. A type matching neither list drops the new entry.
    /// </summary>
    public void AddBagItem(int type, string uid, RandomDrop data)
    {
        BagItemData bagItem = GetBagItemByUid(type, uid);
        if (bagItem == null)
        {
            BagItemData itemData = new BagItemData()
            {
                ItemId = data.sn,
                ItemSum = data.value,
                Uuid = uid,
                Exhibition = 0,
                Hall = 0,
                AvailableNum = data.value
            };
            switch (type)
            {
                case (int)BackType.BACK_ITEM:
                    AddInsertBagData(ItemDatas, itemData);
                    break;
                case (int)BackType.BACK_SFISH:
                    AddInsertBagData(FishDatas, itemData);
                    break;
            }
        }
        else
        {
            bagItem.ItemSum += data.value;
            bagItem.AvailableNum += data.value;
        }
    }

    /// <summary>
    /// Replaces the entry whose Uuid matches with data, keeping its position. If none matches, data
    /// is inserted in ItemId order.
    /// </summary>
    public void BagItemUpdate(int type, BagItemData data)
    {
        bool isadd = true;
        switch (type)
        {
            case (int)BackType.BACK_ITEM:
                for (int i = 0; i < ItemDatas.Count; i++)
                {
                    // The field is set by the time this runs, because the ItemDatas getter in the
                    // loop condition creates it.
                    if (itemDatas[i].Uuid == data.Uuid)
                    {
                        itemDatas[i] = data;
                        isadd = false;
                        break;
                    }
                }
                if (isadd)AddInsertBagData(ItemDatas, data);

                break;

            case (int)BackType.BACK_SFISH:
                for (int i = 0; i < FishDatas.Count; i++)
                {
                    if (FishDatas[i].Uuid == data.Uuid)
                    {
                        FishDatas[i] = data;
                        isadd = false;
                        break;
                    }
                }
                if (isadd) AddInsertBagData(FishDatas, data);
                break;
        }
    }

    /// <summary>
    /// Returns ItemSum, not AvailableNum, of the first entry with this ItemId, or 0 when none
    /// matches.
    /// </summary>
    public int GetBagItemNum(int type, int itemid)
    {
        int num = 0;
        switch (type)
        {
            case (int)BackType.BACK_ITEM:
                for (int i = 0; i < ItemDatas.Count; i++)
                {
                    if (ItemDatas[i].ItemId == itemid)
                    {
                        num = ItemDatas[i].ItemSum;
                        break;
                    }
                }

                break;

            case (int)BackType.BACK_SFISH:
                for (int i = 0; i < FishDatas.Count; i++)
                {
                    if (FishDatas[i].ItemId == itemid)
                    {
                        num = FishDatas[i].ItemSum;
                        break;
                    }
                }

                break;
        }

        return num;
    }

    /// <summary>
    /// Returns the stored entry itself, so changes to it alter the bag directly. Returns null when
    /// no entry has this ItemId.
    /// </summary>
    public BagItemData GetBagItem(int type, int itemid)
    {
        BagItemData bagItem = null;
        switch (type)
        {
            case (int)BackType.BACK_ITEM:
                for (int i = 0; i < ItemDatas.Count; i++)
                {
                    if (ItemDatas[i].ItemId == itemid)
                    {
                        bagItem = itemDatas[i];
                        break;
                    }
                }

                break;

            case (int)BackType.BACK_SFISH:
                for (int i = 0; i < FishDatas.Count; i++)
                {
                    if (FishDatas[i].ItemId == itemid)
                    {
                        bagItem = fishDatas[i];
                        break;
                    }
                }

                break;
        }

        return bagItem;
    }

    /// <summary>
    /// For items, subType 0 returns every entry except those whose item data is in the wheel group.
    /// Any other subType returns the entries listed in that item group. Fish ignore subType and
    /// return all entries, and results follow bag order.
    /// </summary>
    public List<BagItemData> GetBagItemByType(int type, int subType)
    {
        List<BagItemData> bagItem = new List<BagItemData>();
        switch (type)
        {
            case (int)BackType.BACK_ITEM:
                for (int i = 0; i < ItemDatas.Count; i++)
                {
                    if (subType != 0)
                    {
                        // The group list is fetched again for every bag entry, and an entry is
                        // added once for each matching id in it.
                        List<ItemData> items = ItemDataManager.Instance.GetItemDatasByGroupID(subType);
                        for (int j = 0; j < items.Count; j++)
                        {
                            if (items[j].id == ItemDatas[i].ItemId)
                            {
                                bagItem.Add(ItemDatas[i]);
                            }
                        }
                    }
                    else
                    {
                        ItemDeclare.ItemGroupType itemType =
                            (ItemDeclare.ItemGroupType)ItemDataManager.Instance.GetItemData((int)ItemDatas[i].ItemId)
                                .groupId;
                        if (itemType != ItemDeclare.ItemGroupType.GROUPTYPE_WheelType)
                        {
                            bagItem.Add(ItemDatas[i]);
                        }
                    }
                }

                break;

            case (int)BackType.BACK_SFISH:
                for (int i = 0; i < FishDatas.Count; i++)
                {
                    bagItem.Add(FishDatas[i]);
                }

                break;
        }

        return bagItem;
    }

    /// <param name="type">0 物品 1鱼</param>
    /// <param name="uid"></param>
    /// <returns></returns>
    public BagItemData GetBagItemByUid(int type, string uid)
    {
        // Stays null when no entry has this Uuid or the type matches neither list.
        BagItemData bagItem = null;
        switch (type)
        {
            case (int)BackType.BACK_ITEM:
                for (int i = 0; i < ItemDatas.Count; i++)
                {
                    if (ItemDatas[i].Uuid == uid)
                    {
                        bagItem = ItemDatas[i];
                        break;
                    }
                }

                break;

            case (int)BackType.BACK_SFISH:
                for (int i = 0; i < FishDatas.Count; i++)
                {
                    if (FishDatas[i].Uuid == uid)
                    {
                        bagItem = FishDatas[i];
                        break;
                    }
                }

                break;
        }

        return bagItem;
    }

    /// <summary>
    /// Adds each incoming AvailableNum to the decoration entry with the same Uuid (the first fish
    /// entry with the same ItemId); ids not in the bag are ignored, not added.
    /// </summary>
    public void BagItemUpdate(int type, List<BagItemData> datas)
    {
        switch (type)
        {
            case (int)BackType.BACK_ITEM:
                for (int i = 0; i < datas.Count; i++)
                {
                    for (int j = 0; j < ItemDatas.Count; j++)
                    {
                        if (ItemDatas[j].Uuid == datas[i].Uuid)
                        {
                            // Only AvailableNum grows; ItemSum stays as it was.
                            ItemDatas[j].AvailableNum += datas[i].AvailableNum;
                            break;
                        }
                    }
                }

                break;

            case (int)BackType.BACK_SFISH:
                for (int i = 0; i < datas.Count; i++)
                {
                    for (int j = 0; j < FishDatas.Count; j++)
                    {
                        if (FishDatas[j].ItemId == datas[i].ItemId)
                        {
                            FishDatas[j].AvailableNum += datas[i].AvailableNum;
                            break;
                        }
                    }
                }

                break;
        }
    }

    /// <summary>
    /// Rebuilds one list from a server reply in ascending ItemId order, then swaps it in whole. As
    /// a side effect, bagInfo.Items is emptied.
    /// </summary>
    public void SetBagDatas(ResBagInfo bagInfo)
    {
        RepeatedField<BagItemData> newBagDatas = new RepeatedField<BagItemData>();
        List<int> sortItems = new List<int>();
        for (int i = 0; i < bagInfo.Items.Count; i++)
        {
            sortItems.Add(bagInfo.Items[i].ItemId);
        }

        sortItems.Sort((a,b)=>
        {
            return a - b;
        });

        // For each sorted id, the first remaining item with that id is moved over and removed, so
        // duplicate ids keep their original order. Example: ids 5, 2, 5 give sorted 2, 5, 5, and
        // the two 5 entries keep their relative order.
        for (int x = 0; x < sortItems.Count; x++)
        {
            for (int i = 0; i < bagInfo.Items.Count; i++)
            {
                if (sortItems[x] == bagInfo.Items[i].ItemId)
                {
                    newBagDatas.Add(bagInfo.Items[i]);
                    bagInfo.Items.RemoveAt(i);
                    break;
                }
            }
        }

        // A bag type matching neither list discards the rebuilt list.
        switch (bagInfo.BagType)
        {
            case (int)BackType.BACK_ITEM:
                itemDatas = newBagDatas;
                break;

            case (int)BackType.BACK_SFISH:
                fishDatas = newBagDatas;
                break;
        }
    }

    /// <summary>
    /// Inserts before the first entry with a larger ItemId, so equal ids go after existing ones and
    /// the list stays ascending. Example: for ids 1, 3, 5, inserting 4 gives index 2 and 1, 3, 4,
    /// 5. Inserting 7 finds nothing larger and is appended, and inserting 0 goes to the front.
    /// </summary>
    private void AddInsertBagData(RepeatedField<BagItemData> datas, BagItemData item)
    {
        if (datas.Count == 0)
        {
            datas.Add(item);
            return;
        }
        if (item.ItemId < datas[0].ItemId)
        {
            datas.Insert(0, item);
            return;
        }
        int index = 0;
        for (int i = 0; i < datas.Count; i++)
        {
            if (item.ItemId < datas[i].ItemId)
            {
                index = i;
                break;
            }
        }
        // After the front case above, index stays 0 only when no larger id was found, so 0 here
        // means append.
        if (index == 0)
        {
            datas.Add(item);
            return;
        }
        datas.Insert(index, item);
    }

    /// <summary>
    /// Reports whether any entry has AvailableNum above zero. A type of -1 checks both lists,
    /// otherwise only the named one. For items, a type1 other than -1 also requires the item data's
    /// itemType to equal it. Lists never created count as empty.
    /// </summary>
    public bool IsCanUseItem(int type = -1, int type1 = -1)
    {
        if (fishDatas != null)
        {
            if (type == -1 || type == (int)BackType.BACK_SFISH)
            {
                for (int i = 0; i < FishDatas.Count; i++)
                {
                    if (FishDatas[i].AvailableNum > 0)
                        return true;
                }
            }
        }

        if (itemDatas != null)
        {
            if (type == -1 || type == (int)BackType.BACK_ITEM)
            {
                for (int i = 0; i < ItemDatas.Count; i++)
                {
                    if (ItemDatas[i].AvailableNum > 0)
                    {
                        if (type1 == -1)
                            return true;
                        else
                        {
                            int itemType = ItemDataManager.Instance.GetItemData((int)ItemDatas[i].ItemId).itemType;
                            if (itemType == type1)
                                return true;
                        }
                    }
                }
            }
        }

        return false;
    }
}
