/*
 * Fills one fish-group cell. It reports through a callback whether the group has been caught,
 * loads the fish icon without blocking, shows an optional tip icon, and sizes the icon by the
 * fish's size.
 */
#pragma warning disable
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FishBookPanelItem : MonoBehaviour
{
    [SerializeField]
    Image imgTip;
    [SerializeField]
    Image imgIcon;
    [SerializeField]
    Image imgBg;

    public FishGroupData FishGroupData{get;set;}

    FishItemData fishItemData;

    RectTransform iconRect;

    Color colorBg_Cleared;
    Color colorBg_notClear;

    private void Awake()
    {
        iconRect = imgIcon.GetComponent<RectTransform>();
        // The background colours are parsed once, in Awake, and reused on every Init.
        colorBg_Cleared = "#f8eaa3".GetColorFromHtml();
        colorBg_notClear = "#b3d8f4".GetColorFromHtml();
    }

    public void Init(FishGroupData fishGroup, List<int> fishCatchedGroupIdList, System.Action<bool> fishIsClear)
    {
        bool isCatched = IsCatched(fishGroup.id, fishCatchedGroupIdList);

        // The caught result goes to the owner before any visuals change; FishBookWaveItem counts
        // these reports.
        fishIsClear?.Invoke(isCatched);

        //缓存起来
        this.FishGroupData = fishGroup;

        //通过关联ID查找鱼的表
        fishItemData = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(fishGroup.fishId);

        // The icon path comes from the fish's icon model entry. The sprite is set when the load
        // finishes, not in this call.
        StartCoroutine(LoadSpriteAsync(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(fishItemData.icon).model, (s) =>
        {
            imgIcon.sprite = s;
        }));

        //没抓过的显示为黑色
        imgIcon.color = isCatched ? Color.white : new Color(0, 0, 0, 0.5f);

        //Cleard合集
        imgBg.color = isCatched ? colorBg_Cleared : colorBg_notClear;

        //UI显示
        if (fishGroup.icon == -1)
        {
            imgTip.gameObject.SetActive(false);
        }
        else
        {
            imgTip.gameObject.SetActive(true);
            imgTip.sprite = Utility.LoadFromResource<Sprite>(fishGroup.icon);
        }

        SetIconSize(fishGroup);
    }

    private void SetIconSize(FishGroupData fishGroup)
    {
        // Resets to 100 first, since cells can be initialized again with another group.
        iconRect.sizeDelta = new Vector2(100, 100);
        FishItemData fishItem = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(fishGroup.fishId);
        //按鱼的体型缩小显示的大小
        if (fishGroup.fishType == (int)FishType.King || fishGroup.fishType == (int)FishType.Folk)
        {
            if (fishItem.size == 1)
            {
                iconRect.sizeDelta = new Vector2(50, 50);
            }
            else if (fishItem.size == 2)
            {
                iconRect.sizeDelta = new Vector2(75, 75);
            }
        }
    }

    private bool IsCatched(int fishGroupId,List<int> fishCatchedGroupIdList)
    {
        // A linear scan of the caught ids; a duplicate id makes no difference.
        for (int i = 0; i < fishCatchedGroupIdList.Count; i++)
        {
            if (fishCatchedGroupIdList[i]==fishGroupId)
            {
                return true;
            }
        }
        return false;
    }

    IEnumerator LoadSpriteAsync(string model,System.Action<Sprite> callback)
    {
        ResourceRequest request =  Resources.LoadAsync<Sprite>(model);
        yield return request;
        // Gets null if the loaded asset is not a Sprite.
        callback(request.asset as Sprite);
    }
}
