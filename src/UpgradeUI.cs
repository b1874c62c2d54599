/*
 * Panel listing skill upgrades. Open clears the scroll content and reads the current skill list
 * from UpgradeManager. It then has the scroll view create one item per entry. Each item is filled
 * through OnInitItem, which gets the panel's Close so a row can shut the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UpgradeType
{
    public const int fishType = 1;
    public const int exhibitionType = 2;
}

public class UpgradeUI : UIBaseView
{
    [SerializeField] private ScrollViewportExtendNew scrollE;
    private List<SkillData> skillDataList;

    // 注册 UI item 初始化回调
    private void Awake()
    {
        // Set in Awake so the hook is in place before Open creates any item.
        scrollE.OnInitialzeItem = OnInitItem;
    }

    protected override void Start()
    {
        base.Start();
    }

    public override void Open()
    {
        base.Open();
        ShowPanel();
    }

    // 显示技能列表
    void ShowPanel()
    {
        // 先给列表清空
        scrollE.content.DestoryAllChild();

        skillDataList = AquariumMainGame.Instance.UpgradeManager.GetCurSkillDataList();

        scrollE.Init(skillDataList.Count);
    }

    // UI item 显示
    void OnInitItem(GameObject go, int dataIndex)
    {
        // With no data the item is left as it was and not shown.
        if ((null == skillDataList) || (skillDataList.Count <= 0))
        {
            Debug.LogError(GetType() + "/OnInitItem()/ 技能数据为空，请检查！");
            return;
        }
        go.SetActive(true);
        go.GetComponent<UpgradeItem>().Init(skillDataList[dataIndex], Close);

    }
}
