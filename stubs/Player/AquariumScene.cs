// Stand-in for the Unity player's aquarium data: the visitors of Scene3d (D3VisitorManager, the halls' visit points), the rows of the management screen, and the prefabs the visitors and the room models load from Resources.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// What the fill-in cannot guess for the aquarium: the visitors, the coins of the exhibitions (CoinManager, which
    /// keeps the gold they earn in sync with the server), the rows of the management screen and the decoration market.
    /// </summary>
    static void AquariumScene(GameObject windows)
    {
        Visitors();
        Coins(Root<CoinManager>());
        // The main screen takes taps through the GraphicRaycaster on its own object (UIWindowManager.UnlockMainUI).
        MainUI main = windows.GetComponentInChildren<MainUI>(true);
        SetField(main, "rayCaster", main.gameObject.AddComponent<GraphicRaycaster>());
        ManagementRows();
        DecorateMarket(windows);
        RoomScreens(windows);
    }

    /// <summary>Names of the crowd's visitor prefabs (Resources "RolePref/NAME"); the tutorial takes the 7th and the 9th.</summary>
    static readonly string[] crowd = { "visitor_0", "visitor_1", "visitor_2", "visitor_3", "visitor_4", "visitor_5", "visitor_6", "visitor_7", "visitor_8" };

    /// <summary>
    /// D3VisitorManager with its prefab names (the crowd, the thief, the influencer and the rich visitor of the special
    /// events), and the prefabs that Unity's asset data would hold: made once on the blank that Resources keeps for
    /// each path (a D3Visitor whose NavMeshAgent is on its root, with a BoxCollider; the special ones take taps).
    /// </summary>
    static void Visitors()
    {
        D3VisitorManager manager = Root<D3VisitorManager>();
        SetField(manager, "visitors", crowd);
        SetField(manager, "thiefVisitor", "thief");
        SetField(manager, "wanghongVisitor", "wanghong");
        SetField(manager, "tuhaoVisitor", "tuhao");
        // No special visitor is there until an event makes one.
        UnityEngine.Object.DestroyImmediate(manager.speicleVisitor.gameObject);
        manager.speicleVisitor = null;
        foreach (string name in new List<string>(crowd) { "thief", "wanghong", "tuhao" })
        {
            GameObject prefab = Resources.Load<GameObject>("RolePref/" + name);
            if (prefab.GetComponent<D3Visitor>() != null)
                continue;
            NavMeshAgent agent = prefab.AddComponent<NavMeshAgent>();
            prefab.AddComponent<BoxCollider>();
            D3Visitor visitor = prefab.AddComponent<D3Visitor>();
            UnityEngine.Object.DestroyImmediate(prefab.transform.Find("agent").gameObject);
            SetField(visitor, "agent", agent);
            SetField(visitor, "speed", 2f);
        }
        // A special visitor takes taps (each one drops its coins).
        foreach (string name in new[] { "thief", "wanghong", "tuhao" })
            if (Resources.Load<GameObject>("RolePref/" + name).GetComponent<VisitorClickHandler>() == null)
                Resources.Load<GameObject>("RolePref/" + name).AddComponent<VisitorClickHandler>();
    }

    /// <summary>Where the visitors of a hall come in and leave, and a group of visit points (named by its id) before
    /// each exhibition of the room.</summary>
    static void VisitorPoints(D3Scene hall, RoomData room)
    {
        SetField(hall, "pos", new[] { Child(hall.gameObject, "0", -6), Child(hall.gameObject, "1", 6) });
        List<Transform> visitPoses = new List<Transform>();
        foreach (int exhibition in room.exhibition)
        {
            Transform group = Child(hall.gameObject, exhibition.ToString(), 3 * visitPoses.Count - 3);
            Child(group.gameObject, "0", -1);
            Child(group.gameObject, "1", 1);
            visitPoses.Add(group);
        }
        SetField(hall, "VisitPoses", visitPoses.ToArray());
    }

    /// <summary>
    /// The room model that Unity's asset data would hold (the Resources path of the room's roomModel), made once on
    /// the blanks that Resources keeps: an exhibit for each exhibition of the room, side by side, the room's first one
    /// last (its Start comes last, so it is the exhibit that D3SceneManager and its management screen hold).
    /// </summary>
    static void RoomModel(RoomData room)
    {
        string path = ModelDataManager.Instance.GetModelData(room.roomModel).model;
        GameObject model = Resources.Load<GameObject>(path);
        if (room.exhibition.Length == 0 || model.GetComponentInChildren<D3Exhibition>(true) != null)
            return;
        for (int i = room.exhibition.Length - 1; i >= 0; i--)
            Exhibit(model, path, room, room.exhibition[i], 4 * i);
    }

    /// <summary>
    /// A D3Exhibition on its part of the room model, taking taps through its ClickHandler, with a fish slot for each
    /// fish its compose asks for (the fish model its first child, swimming in one area) and a decoration slot for each
    /// kind of decoration its decorateNum asks for (the first item of that itemType), and for a kind it takes two of,
    /// the dragon's slot (the group-9 item of that itemType).
    /// </summary>
    static void Exhibit(GameObject model, string path, RoomData room, int id, float x)
    {
        ExhibitionData data = ExhibitionDataManager.Instance.GetExhibitionData(id);
        string exhibitPath = path + "/exhibition_" + id;
        GameObject exhibit = Part(model, exhibitPath, x);
        D3FishMoveArea area = new D3FishMoveArea { pointList = new Transform[3] };
        for (int i = 0; i < 3; i++)
            area.pointList[i] = Part(exhibit, exhibitPath + "/area_" + i, i - 1).transform;
        List<D3ExhFishData> fishSlots = new List<D3ExhFishData>();
        foreach (RandomDrop fish in data.compose)
        {
            for (int n = 0; n < fish.value; n++)
            {
                string slotPath = exhibitPath + "/fish_" + fishSlots.Count;
                GameObject slot = Part(exhibit, slotPath, 0);
                GameObject fishModel = Part(slot, slotPath + "/model", 0);
                fishModel.AddComponent<FishMove>();
                fishModel.SetActive(false);
                D3ExhFishData fishSlot = slot.AddComponent<D3ExhFishData>();
                SetField(fishSlot, "fishId", fish.sn);
                SetField(fishSlot, "patrols", new[] { area });
                fishSlots.Add(fishSlot);
            }
        }
        List<D3DecorateData> decorateSlots = new List<D3DecorateData>();
        List<ItemData> decorations = new List<ItemData>();
        foreach (RandomDrop kind in data.decorateNum.Where(k => k.value > 0))
        {
            IEnumerable<ItemData> items = ItemDataManager.Instance.GetItemAllDataByType(kind.sn).OrderBy(i => i.id);
            decorations.AddRange(items.Take(1));
            // A kind of which the exhibit takes two has the dragon (group 9) of that kind in its second slot.
            if (kind.value >= 2)
                decorations.AddRange(items.Where(i => i.groupId == 9).Take(1));
        }
        foreach (ItemData item in decorations)
        {
            string slotPath = exhibitPath + "/decorate_" + decorateSlots.Count;
            GameObject slot = Part(exhibit, slotPath, 0);
            slot.AddComponent<SpriteRenderer>();
            GameObject shown = Part(slot, slotPath + "/item", 0);
            shown.AddComponent<SpriteRenderer>();
            shown.SetActive(false);
            D3DecorateData decorateSlot = slot.AddComponent<D3DecorateData>();
            SetField(decorateSlot, "decorateId", item.id);
            decorateSlots.Add(decorateSlot);
        }
        D3Exhibition exhibition = exhibit.AddComponent<D3Exhibition>();
        SetField(exhibition, "clickHandler", new[] { exhibit.AddComponent<ClickHandler>() });
        SetField(exhibition, "exhibitionId", id);
        SetField(exhibition, "sceneId", room.id);
        SetField(exhibition, "fishDatas", fishSlots.ToArray());
        SetField(exhibition, "decorateDatas", decorateSlots.ToArray());
        // Its trim points, where the exhibition screen's bag drops a decoration, are its decoration slots.
        SetField(exhibition, "trimPoints", decorateSlots.ToArray());
    }

    /// <summary>
    /// The decoration market (ZhuangshipinShopUI, the card game that a decoration row of the management screen opens):
    /// its cards, dealt five from each of three decks, and the result screen's card (a FishItmeUI with its two backs).
    /// </summary>
    static void DecorateMarket(GameObject windows)
    {
        ZhuangshipinShopUI market = windows.GetComponentInChildren<ZhuangshipinShopUI>(true);
        GameObject table = (GameObject)GetField(market, "itemsRoot");
        ZhuangshipinShoptItemUI[] cards = new ZhuangshipinShoptItemUI[15];
        for (int i = 0; i < cards.Length; i++)
            cards[i] = Child(table, "card_" + i).gameObject.AddComponent<ZhuangshipinShoptItemUI>();
        SetField(market, "items", cards);
        SetField(market, "pais", new[] { Child(table, "deck_0").gameObject, Child(table, "deck_1").gameObject, Child(table, "deck_2").gameObject });
        ZhuangshiGameResultUI result = windows.GetComponentInChildren<ZhuangshiGameResultUI>(true);
        FishItmeUI won = Child(result.gameObject, "resultItem").gameObject.AddComponent<FishItmeUI>();
        SetField(won, "sprBgs", Blanks<Sprite>(2));
        SetField(result, "resultItemUIs", new[] { won });
    }

    /// <summary>A part of a prefab: the blank that Resources keeps for path (named after its last part), under parent.</summary>
    static GameObject Part(GameObject parent, string path, float x)
    {
        GameObject part = Resources.Load<GameObject>(path);
        part.transform.SetParent(parent.transform, false);
        part.transform.localPosition = new Vector3(x, 0, 0);
        return part;
    }

    /// <summary>The rows of SceneManagerUI show their state with the Image of their complete/uncomplete objects.</summary>
    static void ManagementRows()
    {
        foreach (GameObject root in roots)
        {
            List<Component> rows = new List<Component>(root.GetComponentsInChildren<SceneDecorateItem>(true));
            rows.AddRange(root.GetComponentsInChildren<SceneFishItem>(true));
            foreach (Component row in rows)
                foreach (string state in new[] { "uncompleteGob", "completeGob" })
                    ((GameObject)GetField(row, state)).AddComponent<Image>();
        }
    }

    static Transform Child(GameObject parent, string name, float x)
    {
        Transform child = Child(parent, name);
        child.localPosition = new Vector3(x, 0, 0);
        return child;
    }
}
