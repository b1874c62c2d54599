/*
 * Colours the item's fragment images from a bitmask that the game condition manager stores for the
 * item's id, and records the indices still locked in lockFragments. Bit i set unlocks image i. A
 * set bit at position fragmentMax unlocks every image. A missing or zero value locks them all.
 */
using System.Collections.Generic;
using DG.Tweening;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

public class LongFragmentItem : MonoBehaviour {

    public Image[] fragments;

    public Color unlockColor = new Color(1, 1, 1, 1);
    public Color lockColor = new Color(0, 0, 0, 0.5f);

    public LongShopData LongShopData { get; set; }

    [HideInInspector]
    public List<int> lockFragments;

    private Transform showRootTrans;

    void Awake() {

    }


    public void Init(LongShopData longShopData, Transform showRootTrans) {
        this.showRootTrans = showRootTrans;
        LongShopData = longShopData;
        GameConditionData data = AquariumMainGame.Instance.GameConditionManager.GetGameConditionData(GameConditionType.LongGame, longShopData.id);

        lockFragments = new List<int>();

        // GetComponentsInChildren also returns an Image on this object itself, in hierarchy order,
        // and that order decides which bit maps to which image.
        fragments = gameObject.GetComponentsInChildren<Image>();

        //全部返回0，那么就是未解锁
        if (data == null || data.Value == 0) {
            for (int i = 0; i < fragments.Length; ++i) {
                fragments[i].color = lockColor;
                lockFragments.Add(i);
            }
            return;
        }

        // With fragmentMax 4 and Value 16 (binary 10000), every image is unlocked and
        // lockFragments stays empty.
        if ((data.Value & (1 << longShopData.fragmentMax)) > 0) {
            for (int i = 0; i < fragments.Length; ++i) {
                fragments[i].color = unlockColor;
            }
        } else {
            for (int i = 0; i < fragments.Length; ++i) {
                //第i个bit为1，则是解锁
                if (((data.Value >> i) & 1) == 1) {
                    fragments[i].color = unlockColor;
                } else {
                    fragments[i].color = lockColor;
                    lockFragments.Add(i);
                }
            }

        }
    }

    void Update() {

    }
}
