// Stand-in for the Unity player's catch-fish data: the scene objects of the catch scene in Scene3d and the prefabs the round loads from Resources.
using System;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// What the fill-in cannot guess in the catch scene: its layout, the fish manager's swim areas and fish pool, the
    /// ship chooser (RandomShipUI) with its item template, ship icons and stat bars, the round screen's panels, the
    /// tips before the first round (GuideTipsUI); then the prefabs of a round.
    /// The round plays in the world's x-y plane (WeaponBase.GetMapPoint aims at z 0) and each fish layer lies at the
    /// depth z = -layer (BulletBase's sweep): the main camera is orthographic and looks along +z from the height that
    /// CatchFishScenesController.SetCamara gives it (its rig turns that height to -z); the fish pool turns the
    /// layer (FishLayer, local x) to -z and the swim areas their height (FishBase.GetPoint, local y) to -z; the ship
    /// stands at the bottom with its turrets turning in the plane (their local y is -z, the gun sight's height).
    /// The scene stands apart from the aquarium and the UI (whose fish models keep their colliders), its camera and
    /// game objects off until a round starts (CatchFishScenesController.Init turns them on); its screens are canvases.
    /// </summary>
    static void CatchFishScene(CatchFish.CatchFishScenesController controller)
    {
        ((GameObject)GetField(controller, "gameGo")).SetActive(false);
        Camera camera = controller.SceneCamera;
        camera.gameObject.SetActive(false);
        camera.tag = "MainCamera";
        camera.orthographic = true;
        camera.orthographicSize = 4;
        Transform rig = Child(controller.gameObject, "cameraRig");
        rig.localEulerAngles = new Vector3(-90, 0, 0);
        camera.transform.SetParent(rig, false);
        camera.transform.localEulerAngles = new Vector3(90, 0, 0);
        Transform shipGrid = (Transform)GetField(controller, "shipGrid");
        shipGrid.localPosition = new Vector3(0, -3.5f, 0);
        shipGrid.localEulerAngles = new Vector3(-90, 0, 0);

        CatchFish.FishManager fishManager = controller.FishManager;
        fishManager.areas = new[] { Area(fishManager, "bornArea") };
        fishManager.fishMoveAreas = new[] { Area(fishManager, "moveArea") };
        ((Transform)GetField(fishManager, "fishGrid")).localEulerAngles = new Vector3(0, 90, 0);
        GameObject pool = Prefab("Catch_Fish/FishGamePool", typeof(PathologicalGames.SpawnPool));
        pool.GetComponent<PathologicalGames.SpawnPool>().poolName = "FishGame";
        UnityEngine.Object.DestroyImmediate((GameObject)GetField(fishManager, "fishPoolPref"));
        SetField(fishManager, "fishPoolPref", pool);

        foreach (Type view in new[] { typeof(CatchFish.CatchFishUI), typeof(CatchFish.CatchFishGameEndUI), typeof(CatchFish.CacthFishPlayAdUI) })
            roots.Find(root => root.GetComponent(view) != null).AddComponent<Canvas>();
        // The round screen: the quit panel (closed) holds its quit and continue buttons, the ad panel its ad button; the
        // combo count has its outline.
        CatchFish.CatchFishUI catchUI = roots.Find(root => root.GetComponent<CatchFish.CatchFishUI>() != null).GetComponent<CatchFish.CatchFishUI>();
        GameObject closePanel = (GameObject)GetField(catchUI, "goClosePanel");
        ((Component)GetField(catchUI, "closeBtn")).transform.SetParent(closePanel.transform, false);
        ((Component)GetField(catchUI, "btnContinue")).transform.SetParent(closePanel.transform, false);
        closePanel.SetActive(false);
        ((Text)GetField(catchUI, "txtDoubleHitCount")).gameObject.AddComponent<Outline>();
        GameObject ad = (GameObject)GetField(catchUI, "goAd");
        ((Component)GetField(catchUI, "btnAd")).transform.SetParent(ad.transform, false);
        ad.SetActive(false);

        int shipTypes = WeaponDataManager.Instance.GetAllLv1Weapon().Count;
        RandomShipUI ships = Root<RandomShipUI>();
        GameObject item = Child(ships.gameObject, "ShipSelectItem").gameObject;
        ShipSelectItem shipItem = item.AddComponent<ShipSelectItem>();
        SetField(shipItem, "imgIcons", new[] { Child(item, "icon").gameObject.AddComponent<Image>() });
        SetField(shipItem, "sprs", Blanks<Sprite>(shipTypes));
        SetField(ships, "goItemPref", item);
        object result = GetField(ships, "resultPanel");
        SetField(result, "shipIcons", Blanks<Sprite>(shipTypes));
        foreach (string bar in new[] { "imgAttack", "imgATKSpeed", "imgSpeed", "imgRange", "imgEnergyConsumption" })
        {
            ImageFillAmount fill = (ImageFillAmount)GetField(result, bar);
            SetField(fill, "upEffect", Child(fill.gameObject, "upEffect").gameObject.AddComponent<ImageFillAmount>());
        }

        // The end of a round lists clones of the target fish card.
        GameObject endUI = roots.Find(root => root.GetComponent<CatchFish.CatchFishGameEndUI>() != null);
        ((GameObject)GetField(endUI.GetComponent<CatchFish.CatchFishGameEndUI>(), "goTargetFishItemPref")).AddComponent<CatchFishGameEndTargetFishItem>();
        // Its "show" clip ends in the event AnimEnd, which brings the close button.
        endUI.AddComponent<ClipEndEvent>().function = "AnimEnd";

        // The tips before the first round: five pages, one toggle each.
        GuideTipsUI tips = Root<GuideTipsUI>();
        Toggle[] toggles = new Toggle[5];
        Type infoType = typeof(GuideTipsUI).GetNestedType("GuideInfo", System.Reflection.BindingFlags.NonPublic);
        Array infos = Array.CreateInstance(infoType, toggles.Length);
        for (int i = 0; i < toggles.Length; i++)
        {
            toggles[i] = Child(tips.gameObject, "toggle" + i).gameObject.AddComponent<Toggle>();
            object info = Activator.CreateInstance(infoType, true);
            SetField(info, "tittle", 18501 + i);
            SetField(info, "des", 18511 + i);
            SetField(info, "imageUrl", "tips_" + (i + 1));
            infos.SetValue(info, i);
        }
        SetField(tips, "toggles", toggles);
        SetField(tips, "guideInfos", infos);

        CatchFishPrefabs();
        controller.transform.position = new Vector3(0, -1000, 0);
    }

    /// <summary>
    /// The stage search (radar) and the fish book: closed views in the main canvas (the window manager's object),
    /// opened by its buttons (the stage search by btn_CatchFishStageUI); the book lists clones of the card under its
    /// scroll content.
    /// </summary>
    static void CatchFishViews(GameObject windows)
    {
        // The search buttons lie on the radar panel, the catch buttons on the result's info panel.
        CatchFishStageUI stageUI = Child(windows, "CatchFishStageUI").gameObject.AddComponent<CatchFishStageUI>();
        Transform radar = (Transform)GetField(stageUI, "radarTrans");
        Transform info = (Transform)GetField(stageUI, "infoTrans");
        info.SetParent((Transform)GetField(stageUI, "resultTrans"), false);
        ((Component)GetField(stageUI, "btn_search")).transform.SetParent(radar, false);
        ((GameObject)GetField(stageUI, "searchingGob")).transform.SetParent(radar, false);
        foreach (string name in new[] { "btn_research", "btn_catch", "btn_recatch" })
            ((Component)GetField(stageUI, name)).transform.SetParent(info, false);
        Opener(windows, stageUI, () => stageUI.Open());
        FishBookUI book = Child(windows, "FishBookUI").gameObject.AddComponent<FishBookUI>();
        ScrollViewportExtendNew scroll = (ScrollViewportExtendNew)GetField(book, "scroll");
        Child(scroll.content.gameObject, "FishBookItem").gameObject.AddComponent<FishBookItem>();
    }

    /// <summary>
    /// The prefabs of a round, as Resources.Load gives them (the engine's blank placeholder, the same object at every
    /// load) with the game's components and the children and lists the game's code reaches for.
    /// </summary>
    static void CatchFishPrefabs()
    {
        foreach (WeaponData weapon in Resources.Load<WeaponVO>("Data/WeaponData").weapon)
        {
            Ship(Prefab(weapon.shipModel, typeof(CatchFish.ShipController)));
            GameObject gun = Prefab(weapon.model, Type.GetType("CatchFish.Weapon" + weapon.type + ", Game"));
            object turret = GetField(gun.GetComponent<CatchFish.WeaponBase>(), "transPaoTai");
            if (((Transform)turret).childCount == 0)
                SetField(gun.GetComponent<CatchFish.WeaponBase>(), "transFirePosArr", new[] { Child(((Transform)turret).gameObject, "firePos") });
            Bullet(Prefab(weapon.bullet));
        }
        // Each stage's map: the plane the gun sight's ray meets (layer 13, tag fishmap).
        foreach (StageData stage in Resources.Load<StageVO>("Data/StageData").stage)
        {
            GameObject model = Prefab(stage.stageModel);
            if (model.transform.Find("fishmap") != null)
                continue;
            GameObject map = Child(model, "fishmap").gameObject;
            map.layer = 13;
            map.tag = "fishmap";
            map.AddComponent<BoxCollider>().size = new Vector3(20, 20, 0.1f);
        }
        foreach (FishItemData fish in Resources.Load<FishItemVO>("Data/FishItemData").fishItem)
        {
            GameObject prefab = Prefab(fish.model, typeof(FishMove), typeof(BoxCollider), typeof(CatchFish.FishBase));
            prefab.tag = "fish";
            prefab.layer = 12;
            if (prefab.transform.Find("hud") == null)
            {
                Child(prefab, "hud");
                Child(prefab, "emoji");
            }
        }
        GameObject gunSight = Prefab("Catch_Fish/Weapon/GunSight", typeof(GunSight));
        if (gunSight.transform.childCount > 0)
            return;
        // One aim and one range per PropType (none, bait, net, shock).
        GameObject[] aims = new GameObject[4];
        SpriteRenderer[] ranges = new SpriteRenderer[4];
        for (int i = 0; i < aims.Length; i++)
        {
            aims[i] = Child(gunSight, "aim" + i).gameObject;
            ranges[i] = aims[i].AddComponent<SpriteRenderer>();
        }
        SetField(gunSight.GetComponent<GunSight>(), "goAims", aims);
        SetField(gunSight.GetComponent<GunSight>(), "renderRanges", ranges);
        Prefab("Catch_Fish/FishPref/FishBlood", typeof(FishBlood));
        SetField(Prefab("Catch_Fish/FishPref/FishHud", typeof(CatchFish.FishHud)).GetComponent<CatchFish.FishHud>(), "sprHuds", Blanks<Sprite>(6));
        Prefab("Catch_Fish/FishPref/FishEmoji", typeof(CatchFish.FishEmoji));
        Prefab("Catch_Fish/Effect/mingzhong", typeof(ParticleSystem));
        // The coin pop-up's "show" clip ends in the event AnimEnd, which gives it back to its pool.
        Prefab("Catch_Fish/FishCoinItem", typeof(Animator), typeof(CatchFish.FishCoinItem)).AddComponent<ClipEndEvent>().function = "AnimEnd";
    }

    /// <summary>
    /// A bullet: the arrow on a rope of joints. JointManager takes its first child as the rope's tail and its last as
    /// the arrow head (with the trigger collider BulletArrow, and a sprite); new joints are copies of its joint prefab.
    /// The bullet lies turned on its fire point: the arrow flies along its local -y (the turret's aim) and its box
    /// reaches along its local z (-z in the world) through every fish layer.
    /// </summary>
    static void Bullet(GameObject bullet)
    {
        if (bullet.GetComponent<CatchFish.BulletBase>() != null) return;
        bullet.AddComponent<CatchFish.BulletBase>();
        GameObject rope = Child(bullet, "rope").gameObject;
        rope.AddComponent<LineRenderer>();
        Joint(Child(rope, "tail").gameObject);
        GameObject head = Joint(Child(rope, "head").gameObject);
        head.AddComponent<BoxCollider>().isTrigger = true;
        head.AddComponent<BulletArrow>();
        Child(head, "sprite").gameObject.AddComponent<SpriteRenderer>();
        CatchFish.JointManager joints = rope.AddComponent<CatchFish.JointManager>();
        Transform joint = Joint(Child(bullet, "joint").gameObject).transform;
        Transform filled = ((GameObject)GetField(joints, "pref")).transform;
        UnityEngine.Object.DestroyImmediate(filled.gameObject);
        SetField(joints, "pref", joint.gameObject);
        bullet.transform.localEulerAngles = new Vector3(-90, 0, 0);
    }

    /// <summary>
    /// A ship: its Animator on the ship itself (where the event of its "start" clip reaches ShipController.AnimEnd),
    /// in place of the fill-in's blank one.
    /// </summary>
    static void Ship(GameObject ship)
    {
        if (ship.GetComponent<ClipEndEvent>() != null) return;
        CatchFish.ShipController controller = ship.GetComponent<CatchFish.ShipController>();
        UnityEngine.Object.DestroyImmediate(((Animator)GetField(controller, "anim")).gameObject);
        SetField(controller, "anim", ship.AddComponent<Animator>());
        ship.AddComponent<ClipEndEvent>().function = "AnimEnd";
    }

    static GameObject Joint(GameObject go)
    {
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<DistanceJoint2D>();
        return go;
    }

    /// <summary>A swim area in front of the ship: 4 wide, 5 high (its local z), its height (local y) toward -z.</summary>
    static BoxCollider Area(Component owner, string name)
    {
        BoxCollider area = Child(owner.gameObject, name).gameObject.AddComponent<BoxCollider>();
        area.transform.localPosition = new Vector3(0, 0.5f, 0);
        area.transform.localEulerAngles = new Vector3(-90, 0, 0);
        area.size = new Vector3(4, 1, 5);
        return area;
    }

    static GameObject Prefab(int modelId, params Type[] components)
    {
        return Prefab(ModelDataManager.Instance.GetModelData(modelId).model, components);
    }

    static GameObject Prefab(string path, params Type[] components)
    {
        GameObject prefab = Resources.Load<GameObject>(path);
        foreach (Type type in components)
            if (prefab.GetComponent(type) == null)
                prefab.AddComponent(type);
        return prefab;
    }

    static T[] Blanks<T>(int count) where T : new()
    {
        T[] blanks = new T[count];
        for (int i = 0; i < count; i++)
            blanks[i] = new T();
        return blanks;
    }
}
