/*
 * Market window. On opening, it records the current scene, moves to scene 1004, hides other UI,
 * creates the decoration randomizer once and initialises the offer panel. Closing returns to the
 * recorded scene and shows the other UI again.
 */
using UnityEngine;
using UnityEngine.UI;

public class DecorateMarketUI : UIBaseView
{
    [SerializeField]
    private DecorateMarketGang gang;
    [Header("测试数据")]
    public string cur_day;
    public int shopId_xiao, shopId_zhong, shopId_da;
    public int[] guessRandomWeightArr;
    [HideInInspector]
    public DecorateMarketDecorateRandom decorateRandom;
    private int fromSceneID;

    public override void Open()
    {
        // Read before MoveToScene, which changes the shown scene.
        fromSceneID = SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID;
        D3SceneManager.Instance.MoveToScene(1004);
        UIWindowManager.Instance.Hide(true);
        base.Open();
        if (decorateRandom == null)
        {
            // Created only on the first opening and reused afterwards.
            decorateRandom = new DecorateMarketDecorateRandom(10);
        }
        gang.Init(this);
    }

    public void SetBtnsInteractable(bool interactable)
    {
        gang.SetBtnsInteractable(interactable);
    }

    protected override void Close()
    {
        D3SceneManager.Instance.MoveToScene(fromSceneID);
        CameraMove.Instance.LockUIed = false;
        UIWindowManager.Instance.Hide(false);
        CloseWithoutAnim(null);
    }

}
