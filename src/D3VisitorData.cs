/*
 * Per-exhibition data for visitors. On construction and on RefreshExhibitionInfo it reads the
 * server exhibition info to set a 0-or-1 progress and summed fish and gold revenue. GetTicket
 * hands these out with a mood icon, and GetVisitPoint picks where a visitor stands.
 */
using Protobuf;
using UnityEngine;

public class D3VisitorData
{
    public int ExhibitionId;
    public int SceneId;
    private Transform[] VisitPoss;

    private float progress;
    public float Progress { get { return progress; } }
    private float fish;
    private float gold;

    private int[] biaoqing_complete = { 6000, 6001, 6002, 6003, 6004, 6005 };
    private int[] biaoqing_unComplete = { 6006, 6007, 6008, 6009, 6010, 6011 };

    private ExhibitionData exhibitionData;
    public ExhibitionData ExhibitionData
    {
        get
        {
            if (exhibitionData == null)
            {
                // Lazily loaded, though the constructor already fills it.
                exhibitionData = DataManagerBase<ExhibitionDataManager, ExhibitionVO>.Instance.GetExhibitionData(ExhibitionId);
            }
            return exhibitionData;
        }
    }

    public D3VisitorData(int id, int sceneId, Transform[] pos)
    {
        ExhibitionId = id;
        SceneId = sceneId;
        VisitPoss = pos;
        exhibitionData = DataManagerBase<ExhibitionDataManager, ExhibitionVO>.Instance.GetExhibitionData(ExhibitionId);
        RefreshExhibitionInfo();
    }

    /// <summary>
    /// 计算展览馆进度
    /// </summary>
    private float CalcProgress()
    {
        // Progress is 1 when the exhibition holds any item or any extra item, and 0 otherwise,
        // including when no info exists.
        float total = 1;
        float picked = 0;
        ResExhibitionInfo exInfo = AquariumMainGame.Instance.GetExhibitionInfo(ExhibitionId);
        if (null != exInfo && null != exInfo.Items && exInfo.Items.Count > 0)
        {
            picked = 1;
        }

        if (null != exInfo && null != exInfo.ExtraItems && exInfo.ExtraItems.Count > 0)
        {
            picked = 1;
        }
        return Mathf.Clamp(picked / total, 0, 1);
    }

    /// <summary>
    /// 计算展览馆魅力值
    /// </summary>
    private void CalcCharm()
    {
        // Totals moneyRevenue3 into fish and moneyRevenue into gold over placed items and extras.
        // Both are reset first, so repeated refreshes do not accumulate.
        ResExhibitionInfo exInfo = AquariumMainGame.Instance.GetExhibitionInfo(ExhibitionId);
        fish = 0;
        gold = 0;
        if (null != exInfo)
        {
            if (null != exInfo.Items)
            {
                for (int i = 0; i < exInfo.Items.Count; i++)
                {
                    FishItemData data = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(exInfo.Items[i].Id);
                    fish += data.moneyRevenue3;
                    gold += data.moneyRevenue;
                }
            }
            if (null != exInfo.ExtraItems)
            {
                for (int i = 0; i < exInfo.ExtraItems.Count; i++)
                {
                    ItemData data = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(exInfo.ExtraItems[i].Id);
                    fish += data.moneyRevenue3;
                    gold += data.moneyRevenue;
                }
            }
        }
    }

    public void RefreshExhibitionInfo()
    {
        progress = this.CalcProgress();
        CalcCharm();
    }

    public Vector3 GetVisitPoint()
    {
        // Picks one of the visit transforms at random and shifts it by up to 0.5 on x and z; an
        // empty array throws.
        int index = Random.Range(0, VisitPoss.Length);
        return VisitPoss[index].position + new Vector3(Random.Range(-0.5f, 0.5f), 0, Random.Range(-0.5f, 0.5f));
    }

    public Commodity GetTicket()
    {
        // The icon comes from the complete set only when progress is exactly 1, and from the
        // incomplete set otherwise.
        return new Commodity()
        {
            fish = fish, //参观者默认获得鱼
            gold = gold,
            icon = progress == 1 ? biaoqing_complete[Random.Range(0, biaoqing_complete.Length)] : biaoqing_unComplete[Random.Range(0, biaoqing_unComplete.Length)],
        };
    }
}
