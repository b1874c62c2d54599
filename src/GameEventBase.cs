/*
 * Base for a timed event entry: Start fills the icon and name from serialized ids and routes
 * button clicks to OnBtnClick for subclasses to override. Open(endTime) stores the Unix deadline
 * and shows the entry, and Update shows the remaining mm:ss each frame and hides the entry once
 * the deadline has passed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public abstract class GameEventBase : MonoBehaviour
{
    [SerializeField]
    private int iconId;
    [SerializeField]
    private Image icon;
    [SerializeField]
    private int nameId;
    [SerializeField]
    private Text nameText;
    [SerializeField]
    private Button btn;
    [SerializeField]
    private Text leftTimeText;

    private long endTime;
    [SerializeField]
    public int activityId;

    protected virtual void Start()
    {
        icon.sprite = Resources.Load<Sprite>(DataManagerBase<ModelDataManager, ModelVO>.Instance.GetModelData(iconId).model);
        icon.SetNativeSize();
        nameText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(nameId);
        btn.AddListener(OnBtnClick);
    }

    public virtual void Open(long endTime)
    {
        this.endTime = endTime;
        gameObject.SetActive(true);
        btn.interactable = true;
    }

    IEnumerator OpenBtn()
    {
        btn.interactable = false;
        yield return new WaitForSeconds(0.5f);
        btn.interactable = true;
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }

    private void Update()
    {
        // endTime starts at 0, so an active entry updated before Open sees a negative difference
        // and closes at once; with 90 seconds left the text reads "01:30".
        long timeDis = endTime - TimeManager.Instance.CurUnixTime;
        if (timeDis >= 0)
        {
            leftTimeText.text = string.Format("{0:D2}:{1:D2}", timeDis / 60, timeDis % 60);
        }
        else
        {
            leftTimeText.text = "00:00";
            Close();
        }
    }

    protected virtual void OnBtnClick()
    { }


    public virtual bool EventComplete
    {
        get;
        set;
    }
}
