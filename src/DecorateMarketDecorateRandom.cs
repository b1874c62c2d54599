/*
 * Picks one shop decoration and one person index per day for the decorate market and keeps both in
 * PlayerPrefs under keys prefixed with the player's UUId, so the pair survives restarts. The
 * constructor reloads saved values or rolls new ones, and CheckReset rolls both again once the
 * stored day differs from the current one. The day comes from DecorateMarketUI's cur_day when that
 * is set, otherwise from the system date. The UI's per-size shop ids, when nonzero, replace the
 * random pick for that size.
 */
using Framework;
using UnityEngine;

public class DecorateMarketDecorateRandom
{
    private FishShopData fishShop;
    private int peopleIndex;
    private int peopleCount;
    private string Key_Last_Random_Time = "Key_Last_Random_Time";
    private string Key_Today_Decorate_Data_ID = "Key_Today_Decorate_Data_ID";
    private string Key_Today_People_Index = "Key_Today_People_Index";
    public DecorateMarketDecorateRandom(int peopleCount)
    {
        this.peopleCount = peopleCount;


        // -1 marks that nothing has been saved yet, which triggers a fresh roll.
        int dataId = PlayerPrefs.GetInt(AquariumMainGame.Instance.UUId + Key_Today_Decorate_Data_ID, -1);
        if (dataId != -1)
        {
            fishShop = FishShopDataManager.Instance.GetFishShopData(dataId);
        }
        else
        {
            SetDecorateData();
        }

        // This local shadows the field; only a stored value is copied into the field.
        int peopleIndex = PlayerPrefs.GetInt(AquariumMainGame.Instance.UUId + Key_Today_People_Index, -1);
        if (peopleIndex != -1)
        {
            this.peopleIndex = peopleIndex;
        }
        else
        {
            SetPeople();
        }
    }

    public void CheckReset()
    {
        // IsToday also stores the new day when it differs, so a second call on the same day
        // returns true and the reset happens at most once per day change.
        if (!IsToday())
        {
            ResetAll();
        }
    }

    private void SetDecorateData()
    {
        // The int overload excludes the upper bound, so 0, 1 and 2 are equally likely.
        int size = Random.Range(0, 3);

        // The window registered under this name must be a DecorateMarketUI, since the branches
        // below read its fields without a null check.
        var ui = UIWindowManager.Instance.GetUI("DecorateMarketUI") as DecorateMarketUI;

        if (size == 0)  // 小尺寸
        {
            if (ui.shopId_xiao != 0)  // 外界设定了
            {
                fishShop = FishShopDataManager.Instance.GetFishShopData(ui.shopId_xiao);
            }
            else // 外界未设定 随机得到
            {
                fishShop = RandomDecorate(AquariumMainGame.Instance.RoomID, size);
            }
        }
        else if (size == 1)   // 中尺寸
        {
            if (ui.shopId_zhong != 0)  // 外界设定了
            {
                fishShop = FishShopDataManager.Instance.GetFishShopData(ui.shopId_zhong);
            }
            else // 外界未设定 随机得到
            {
                fishShop = RandomDecorate(AquariumMainGame.Instance.RoomID, size);
            }
        }
        else if (size == 2) // 大尺寸
        {
            if (ui.shopId_da != 0)  // 外界设定了
            {
                fishShop = FishShopDataManager.Instance.GetFishShopData(ui.shopId_da);
            }
            else // 外界未设定 随机得到
            {
                fishShop = RandomDecorate(AquariumMainGame.Instance.RoomID, size);
            }
        }

        // Persisting the id lets the constructor restore the same decoration on the next load
        // instead of rolling again; fishShop must be set by one of the branches above.
        PlayerPrefs.SetInt(AquariumMainGame.Instance.UUId + Key_Today_Decorate_Data_ID, fishShop.id);
    }

    private FishShopData RandomDecorate(int roomId, int size)
    {
        var ids = FishShopDataManager.Instance.GetFishShopDecorateDatas(roomId, size);
        // The index covers 0 to ids.Count - 1; an empty list yields index 0, which the indexer
        // rejects.
        int index = Random.Range(0, ids.Count);
        return ids[index];
    }

    private void SetPeople()
    {
        peopleIndex = RandomPeople();
        PlayerPrefs.SetInt(AquariumMainGame.Instance.UUId + Key_Today_People_Index, peopleIndex);
    }

    private int RandomPeople()
    {
        // Gives 0 to peopleCount - 1, e.g. peopleCount 4 gives 0 to 3; a count of 1 always gives
        // 0.
        return Random.Range(0, peopleCount);
    }

    private bool IsToday()
    {
        bool bRet = false;
        var ui = UIWindowManager.Instance.GetUI("DecorateMarketUI") as DecorateMarketUI;
        if (!string.IsNullOrEmpty(ui.cur_day))  // 模拟时间流逝
        {

            // The simulated day is compared as plain text, so any change to cur_day counts as a
            // new day.
            bRet = PlayerPrefs.GetString(AquariumMainGame.Instance.UUId + Key_Last_Random_Time, "") == ui.cur_day;
            if (!bRet)
            {
                PlayerPrefs.SetString(AquariumMainGame.Instance.UUId + Key_Last_Random_Time, ui.cur_day);
            }
        }
        else  // 自然流逝
        {
            // DateTime.Today.ToString() follows the current culture's format, so a culture change
            // also makes the stored text differ and triggers a reset.
            bRet = PlayerPrefs.GetString(AquariumMainGame.Instance.UUId + Key_Last_Random_Time, "") == System.DateTime.Today.ToString();
            if (!bRet)
            {
                PlayerPrefs.SetString(AquariumMainGame.Instance.UUId + Key_Last_Random_Time, System.DateTime.Today.ToString());
            }
        }

        return bRet;
    }

    private void ResetAll()
    {
        SetDecorateData();
        SetPeople();
    }

    /// <summary>
    /// Same rolls as ResetAll but without the day check, forcing a new decoration and person at any
    /// time.
    /// </summary>
    public void ResetTargetDecAndPeople()
    {
        SetDecorateData();
        SetPeople();
    }

    public FishShopData GetDecorate()
    {
        return fishShop;
    }

    public int GetPeople()
    {
        return peopleIndex;
    }
}
