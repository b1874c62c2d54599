/*
 * Share popup. A click logs the share event, asks the game to share and then requests the share
 * lottery draw. In the Windows editor the draw is requested at once; on other platforms it comes
 * after a short wait. When the draw answers, the popup closes and shows the lucky wheel if a
 * result came back.
 */
using System.Collections;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

public class ShareUI : UIBaseView {
    [SerializeField]
    private Button btn_share;
    [SerializeField]
    private LuckyWheelUI luckyWheelUI;

    protected override void Start() {
        base.Start();

        btn_share.AddListener(OnBtnShareClick);
    }

    private void OnBtnShareClick() {
        TalkingDataGameAnalyticsSDK.ShareMark("游戏");

        AquariumMainGame.Instance.Share("share");
        var platform = Application.platform;
        // Only the Windows editor skips the coroutine; every other platform goes through Wait
        // first.
        if (platform == RuntimePlatform.WindowsEditor) {
            ShowLuckyWheel();
        } else {
            StartCoroutine(Wait());
        }
    }

    private IEnumerator Wait() {
        // The 0.5 s pause comes before the draw request on non-editor platforms.
        yield return new WaitForSeconds(0.5f);
        yield return Application.isFocused;
        ShowLuckyWheel();
    }

    private void CloseMySelf() {
        gameObject.SetActive(false);
    }

    private void ShowLuckyWheel() {
        // The popup closes once the draw request answers; a prize drawn spins on the share wheel.
        AquariumMainGame.Instance.RequestLotteryDraw((int) ActivityType.Share, delegate(ResLotteryDraw drawResult) {
            Close();
            if (drawResult != null)
                luckyWheelUI.Open(0, drawResult);
        });
    }
}
