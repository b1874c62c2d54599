/*
 * Popup for one photo entry: Init loads the main icon by resolving data.icon through model data to
 * a Resources path, the close button only deactivates this GameObject, and the share button
 * records an analytics share mark and calls AquariumMainGame's Share.
 */
using UnityEngine;
using UnityEngine.UI;

public class FishPhotoPopupPanel : MonoBehaviour
{
    //关闭按钮
    [SerializeField]
    private Button closeBtn;
    //分享按钮
    [SerializeField]
    private Button shareBtn;
    //主图 ICON
    [SerializeField]
    private Image imgIcon;
    // Start is called before the first frame update
    void Start()
    {
        closeBtn.AddListener(CloseBtnClick);
        shareBtn.AddListener(ShareBtnClick);
    }

    public void Init(PhotographData data)
    {
        imgIcon.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(data.icon).model);
    }

    private void CloseBtnClick()
    {
        gameObject.SetActive(false);
    }

    private void ShareBtnClick()
    {
        TalkingDataGameAnalyticsSDK.ShareMark("鱼相册");
        AquariumMainGame.Instance.Share("share");
    }
}
