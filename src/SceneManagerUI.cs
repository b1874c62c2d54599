/*
 * Scene management window. Each Open rebuilds two lists under their roots: one entry per
 * decoration in the exhibition, and one per distinct fish id showing how many the exhibition holds
 * against how many it needs. Entries are cloned from template items and configured through SetData
 * before their own Start runs.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SceneManagerUI : UIBaseView
{
    [SerializeField]
    Button btn_close_2;
    [SerializeField]
    RectTransform fishRoot;
    [SerializeField]
    SceneFishItem fishItem;
    [SerializeField]
    RectTransform decorateRoot;
    [SerializeField]
    SceneDecorateItem decorateItem;

    /// <summary>
    /// This nested type is local to the window; inside this class it hides the separate
    /// FishItemData type that SceneFishItem holds.
    /// </summary>
    class FishItemData
    {
        public int id;//鱼的id
        public int currentNum;//当前数量
        public int totalNum;//需要的总数量
    }

    protected override void Start()
    {
        base.Start();
        btn_close_2.AddListener(Close, 7);
    }

    public override void Open()
    {
        base.Open();
        InitDecorateList();
        InitFishList();
    }
    protected override void OnOpenComplete()
    {
        base.OnOpenComplete();
        SingleTonBase<GuideManager>.Instance.CheckGuide();
    }
    void InitDecorateList()
    {
        // Height is 440 for more than three entries and 220 otherwise; sizeDelta.x is kept.
        decorateRoot.sizeDelta = new Vector2(decorateRoot.sizeDelta.x, SingleTonBase<D3SceneManager>.Instance.D3Exhibition.DecorateDatas.Length > 3 ? 440 : 220);
        Utility.DestoryAllChild(decorateRoot);
        for (int i = 0; i < SingleTonBase<D3SceneManager>.Instance.D3Exhibition.DecorateDatas.Length; i++)
        {
            SceneDecorateItem item = GameObject.Instantiate<SceneDecorateItem>(decorateItem, decorateRoot);
            // Clones are activated explicitly because they copy the template's active state.
            item.gameObject.SetActive(true);
            item.SetData(SingleTonBase<D3SceneManager>.Instance.D3Exhibition.DecorateDatas[i].DecorateId);
        }
    }
    void InitFishList()
    {
        List<FishItemData> fishList = new List<FishItemData>();
        for (int i = 0; i < SingleTonBase<D3SceneManager>.Instance.D3Exhibition.FishDatas.Length; i++)
        {
            // Groups fish by id: ids [5, 5, 8] give entry 5 with total 2 and entry 8 with total 1.
            FishItemData itemData = fishList.Find((item) => { return item.id == SingleTonBase<D3SceneManager>.Instance.D3Exhibition.FishDatas[i].FishId; });
            if (itemData==null)
            {
                itemData = new FishItemData() { id = SingleTonBase<D3SceneManager>.Instance.D3Exhibition.FishDatas[i].FishId, totalNum = 1 };
                fishList.Add(itemData);
            }
            else
            {
                itemData.totalNum++;
            }
        }
        for (int i = 0; i < fishList.Count; i++)
        {
            for (int j = 0; j < SingleTonBase<D3SceneManager>.Instance.D3Exhibition.ExhibitionInfo.Items.Count; j++)
            {
                // Counts exhibition items with a matching id. Items [5, 8, 8] give 5 at 1/2 and 8
                // at 2/1, and SceneFishItem shows the latter as complete because current is at
                // least total.
                if (fishList[i].id ==SingleTonBase<D3SceneManager>.Instance.D3Exhibition.ExhibitionInfo.Items[j].Id)
                {
                    fishList[i].currentNum++;
                }
            }
        }


        fishRoot.sizeDelta = new Vector2(decorateRoot.sizeDelta.x, fishList.Count > 3 ? 440 : 220);
        Utility.DestoryAllChild(fishRoot);
        for (int i = 0; i < fishList.Count; i++)
        {
            SceneFishItem item = GameObject.Instantiate<SceneFishItem>(fishItem, fishRoot);
            item.gameObject.SetActive(true);
            item.SetData(fishList[i].id, fishList[i].currentNum, fishList[i].totalNum);
        }

    }
}
