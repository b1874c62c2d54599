/*
 * Opens the base view, then parses a JSON notice and shows the title and content of its CN
 * language entry. The Serializable classes below mirror the JSON shape that JsonUtility expects.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 维护公告界面
/// </summary>
public class MaintainNoticeUI : UIBaseView 
{
    [SerializeField]
    private Text des;
    [SerializeField]
    private Text tittle ;
    public void Open(string des)
    {
        Open();
        // JsonUtility maps JSON keys to the public fields below by name. The JSON therefore needs
        // a languages object with a CN entry, or the next lines fail.
        MaintainNotice maintainNotice = JsonUtility.FromJson<MaintainNotice>(des);
        tittle.text = maintainNotice.languages.CN.title;
        this.des.text= maintainNotice.languages.CN.content;
    }

    /// <summary>
    /// Close is overridden with an empty body, so calling it leaves this view unchanged.
    /// </summary>
    protected override void Close()
    {
       
    }
}

[Serializable]
public class MaintainNotice
{
    public MaintainNoticeDetail languages;
}

[Serializable]
public class MaintainNoticeDetail
{
    public MaintainNoticeLanguage EN;
    public MaintainNoticeLanguage CN;
}

[Serializable]
public class MaintainNoticeLanguage
{
    public string title;
    public string content;
}
