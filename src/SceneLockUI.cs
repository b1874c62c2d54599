/*
 * Popup showing the lock requirements for the scene on screen: the player's best rank score, plus
 * the title, condition text and icon from that scene's room data. Open registers the popup with
 * UIWindowManager and shows its background mask; Close reverses both.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SceneLockUI : UIBaseView {

    [SerializeField]
    private Text myCharm,title,condition;
    [SerializeField]
    private Image iocn;

    public override void Open() {
        gameObject.SetActive(true);
        if (UIWindowManager.Instance) {
            UIWindowManager.Instance.OpenBgMask();
            // The Contains check keeps repeated opens from adding duplicate entries.
            if (!UIWindowManager.Instance.uilist.Contains(this)) {
                UIWindowManager.Instance.uilist.Add(this);
            }
        }

        ShowData();
    }

    public override void CloseUI(System.Action callback = null) {
        Close();
    }

    protected override void Close() {
        gameObject.SetActive(false);
        UIWindowManager.Instance.uilist.Remove(this);
        UIWindowManager.Instance.CloseBgMask();
    }
    
    void ShowData() {
        RoomData roomData = DataManagerBase<RoomDataManager, RoomVO>.Instance.GetRoomData(D3SceneManager.Instance.ShowScene.SceneID);
        Protobuf.ResRankList rankList = AquariumMainGame.Instance.RankInfo;
        myCharm.text = rankList.MyBest.Score.ToString();
        title.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(roomData.tipsName);
        condition.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(roomData.tipsDesc);
        iocn.sprite = Utility.LoadFromResource<Sprite>(roomData.tipsIcon);
        // Runs after the sprite is set, so the icon takes that sprite's size.
        iocn.SetNativeSize();
    }
}
