/*
 * Singleton that shows floating text and image tips. ShowMessage clones the text template,
 * alternates between two colours, floats the clone up 200 units over 2 seconds and then destroys
 * it. Image tips reuse fixed transforms and share the timeCount cooldown. Update lowers timeCount
 * every frame, and ShowImageTips sets it to 5 seconds each time a tip plays.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 文字消息框
/// </summary>
public class MessageShow : SingleTonBase<MessageShow>
{
    [SerializeField]
    private Text  uiText;

    [SerializeField]
    Transform fishGoldFullTips;

    [SerializeField]
    Transform fishGoldCollectLimmit;

    [SerializeField]
    Transform aduncomprepare;

    [SerializeField]
    Transform  chuandanLess;

    [SerializeField]
    Transform chuandanLimmit;

    [SerializeField]
    AnimationCurve curve;

    [SerializeField]
    Color color_1;

    [SerializeField]
    Color color_2;

    private bool num;
    private float timeCount;
   
    // Start is called before the first frame update
    void Start()
    {
        
    }
    /// <summary>
    /// 展示信息
    /// </summary>
    /// <param name="id"></param>
    public void ShowMessage(int id)
    {
        var text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(id);
        ShowMessage(text);
    }

    public void ShowMessage(string text)
    {
        GameObject gob = Instantiate(uiText.gameObject, transform);
        Text textItem = gob.GetComponent<Text>();
        textItem.text = text;
        // num starts false, so successive messages use color_2, then color_1, then color_2, and so
        // on.
        textItem.color = num?color_1:color_2;
        num = !num;
        gob.transform.localPosition = Vector3.zero;
        gob.gameObject.SetActive(true);
        gob.transform.DOLocalMoveY(200,2).SetEase(curve).OnComplete(()=> {
            Destroy(gob);
        });
    }

    /// <summary>
    /// 滚满时的提示
    /// </summary>
    public void ShowFishGoldFullTips()
    {
        // The two fish tips leave timeCount alone, so they respect the 5-second cooldown. The
        // other three tips set it to -1 to skip the cooldown.
        ShowImageTips(fishGoldFullTips);
    }

    /// <summary>
    /// 收集限制
    /// </summary>
    public void ShowFishGoldCollectLimmitTips()
    {
        ShowImageTips(fishGoldCollectLimmit);
    }
    /// <summary>
    /// 穿蛋次数不足的提示
    /// </summary>
    public void ShowChuandanLessTips()
    {
        // For example, if a tip played 2 seconds ago, timeCount is about 3. Setting it to -1 lets
        // this tip show at once, provided its transform is inactive.
        timeCount = -1;
        ShowImageTips(chuandanLess);
    }
    /// <summary>
    /// 穿蛋已达上限提示
    /// </summary>
    public void ShowChuandanLimmitTips()
    {
        timeCount = -1;
        ShowImageTips(chuandanLimmit);
    }
    /// <summary>
    /// 广告未准备好提示
    /// </summary>
    public void ShowAdUnComprepareTips()
    {
        timeCount = -1;
        ShowImageTips(aduncomprepare);
    }

    public void ShowImageTips(Transform trans)
    {
        // A tip whose transform is still active from an earlier animation is skipped even after
        // the cooldown has been reset.
        if (!trans.gameObject.activeSelf && timeCount < 0)
        {
            timeCount = 5;
            // Each tip starts at y 100 and rises to y 200 over 1.5 seconds before it hides again.
            trans.localPosition = new Vector3(0, 100, 0);
            trans.gameObject.SetActive(true);
            trans.DOLocalMoveY(200, 1.5f).SetEase(curve).OnComplete(() =>
            {
                trans.gameObject.SetActive(false);
            });
        }
    }

    // Update is called once per frame
    void Update()
    {
        // The counter keeps falling with no lower bound. Only the check for a negative value
        // matters.
        timeCount -= Time.deltaTime;
    }
}
