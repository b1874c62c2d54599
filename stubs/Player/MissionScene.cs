// Stand-in for the Unity player's daily-job parts of Scene3d: the sign-in panel, the daily star, the mission red dot, the charm
// ranking and the goal list on the main canvas, and the openers of the four daily screens.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// What the fill-in cannot guess on the main canvas for the daily jobs: the mission row template lies inactive
    /// (DailyMissionUINew shows clones of it); the sign-in panel has a day cell per SignActivityData row (its
    /// activityId, its marks of taken and of ready off); the daily star (its panel closed, with its ad and two close
    /// buttons on it) and the mission red dot (off) sit on the canvas; the charm ranking has its two tabs, its two
    /// progress bars and its row templates (a reward of MeiliData with its background per color and its animation, a
    /// player row with the backgrounds RankItemUI picks: crowns 1 to 3, others, the local player), and its reward
    /// advert (CharmAdvertUI) lies closed, with its item page (name, charm, icon, gold and diamond income rows) and its
    /// currency page (icon, amount); the goal list (TaskUI) has a tab per room (its name, number and icon, open and
    /// locked icons; a tap shows that room's page) and its row template (a TaskItemUI with its two reward texts, three
    /// backgrounds and four background sprites, its fish tile template a D3TgFish). Nothing in the code opens the
    /// missions, the sign-in, the charm ranking or the goal list: each has its opener on the main canvas.
    /// </summary>
    static void MissionScene(GameObject windows)
    {
        windows.GetComponentInChildren<DailyMissionItem>(true).gameObject.SetActive(false);

        SignActivityUI sign = Child(windows, "SignActivityUI").gameObject.AddComponent<SignActivityUI>();
        List<SignActivityItemUI> days = new List<SignActivityItemUI>();
        foreach (SignActivityData row in SignActivityDataManager.Instance.GetActivityDatas())
        {
            SignActivityItemUI day = Child(sign.gameObject, "day_" + row.id).gameObject.AddComponent<SignActivityItemUI>();
            SetField(day, "activityId", row.id);
            // The coins that fly from the cell sound like every other currency that flies (CurrencyChangeEffect).
            SetField(day, "soundId", 33);
            ((GameObject)GetField(day, "receivedGob")).SetActive(false);
            ((GameObject)GetField(day, "couldReceivedGob")).SetActive(false);
            days.Add(day);
        }
        sign.signActivityItems = days.ToArray();

        DailyStarUI star = Child(windows, "DailyStarUI").gameObject.AddComponent<DailyStarUI>();
        GameObject starPanel = (GameObject)GetField(star, "gob_panel");
        foreach (string button in new[] { "adBtn", "closeBtn", "bgCloseBtn" })
            ((Component)GetField(star, button)).transform.SetParent(starPanel.transform);
        starPanel.SetActive(false);
        DailyMissionRedPoint redPoint = Child(windows, "DailyMissionRedPoint").gameObject.AddComponent<DailyMissionRedPoint>();
        ((GameObject)GetField(redPoint, "gob_redpoint")).SetActive(false);
        CharmRankingUI charm = Child(windows, "CharmRankingUI").gameObject.AddComponent<CharmRankingUI>();
        SetField(charm, "tabGos", new[] { Child(charm.gameObject, "tab_reward").gameObject, Child(charm.gameObject, "tab_ranking").gameObject });
        SetField(charm, "jinDus", new[] { Child(charm.gameObject, "jindu_0").gameObject.AddComponent<Image>(), Child(charm.gameObject, "jindu_1").gameObject.AddComponent<Image>() });
        GameObject reward = (GameObject)GetField(charm, "rewardPre");
        reward.AddComponent<Animator>();
        SetField(reward.AddComponent<CharmItemUI>(), "bgSprites", new[] { new Sprite() });
        reward.SetActive(false);
        GameObject rank = (GameObject)GetField(charm, "rankPre");
        SetField(rank.AddComponent<RankItemUI>(), "bgSprites", new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite(), new Sprite() });
        rank.SetActive(false);
        CharmAdvertUI advert = (CharmAdvertUI)GetField(charm, "advertUI");
        GameObject item = Child(advert.gameObject, "type_item").gameObject, currency = Child(advert.gameObject, "type_currency").gameObject;
        SetField(advert, "typeGos", new[] { item, currency });
        foreach (string part in new[] { "name", "meili", "iocn" })
            ((Component)GetField(advert, part)).transform.SetParent(item.transform);
        foreach (string income in new[] { "jinbi", "zuan" })
            ((Component)GetField(advert, income)).transform.SetParent(Child(item, income + "_row"));
        foreach (string part in new[] { "iocn1", "num" })
            ((Component)GetField(advert, part)).transform.SetParent(currency.transform);
        advert.gameObject.SetActive(false);

        TaskUI task = Child(windows, "TaskUI").gameObject.AddComponent<TaskUI>();
        int rooms = RoomDataManager.Instance.GetLastSceneID();
        Button[] tabs = new Button[rooms];
        Text[] names = new Text[rooms], numbers = new Text[rooms];
        Image[] icons = new Image[rooms];
        for (int i = 0; i < rooms; i++)
        {
            int page = i;
            GameObject tab = Child(task.gameObject, "tab_" + i).gameObject;
            tabs[i] = tab.AddComponent<Button>();
            tabs[i].onClick.AddListener(() => task.OnTabBtn(page));
            names[i] = Child(tab, "name").gameObject.AddComponent<Text>();
            numbers[i] = Child(tab, "number").gameObject.AddComponent<Text>();
            icons[i] = Child(tab, "icon").gameObject.AddComponent<Image>();
        }
        SetField(task, "tabe", tabs);
        SetField(task, "nameTxt", names);
        SetField(task, "numbTxt", numbers);
        SetField(task, "roomIocn", icons);
        SetField(task, "roomSprite", new[] { new Sprite(), new Sprite() });
        GameObject goal = (GameObject)GetField(task, "pre");
        TaskItemUI goalRow = goal.AddComponent<TaskItemUI>();
        SetField(goalRow, "jiangTxt", new[] { Child(goal, "jiang_0").gameObject.AddComponent<Text>(), Child(goal, "jiang_1").gameObject.AddComponent<Text>() });
        SetField(goalRow, "bgImages", new[] { Child(goal, "bg_0").gameObject.AddComponent<Image>(), Child(goal, "bg_1").gameObject.AddComponent<Image>(), Child(goal, "bg_2").gameObject.AddComponent<Image>() });
        SetField(goalRow, "sprites", new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite() });
        GameObject tile = (GameObject)GetField(goalRow, "tgPre");
        tile.AddComponent<D3TgFish>();
        tile.SetActive(false);
        goal.SetActive(false);

        DailyMissionUINew missions = windows.GetComponentInChildren<DailyMissionUINew>(true);
        Opener(windows, missions, () => missions.Open());
        Opener(windows, sign, () => sign.Open());
        Opener(windows, charm, () => charm.Open());
        Opener(windows, task, () => task.Open(0));
    }
}
