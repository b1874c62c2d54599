/*
 * Shows a consent panel before login. Open displays the panel and keeps a callback. Confirm saves
 * the "wenben" PlayerPrefs flag, hides the panel and runs the callback once. Cancel quits the
 * application. IsShowed reads the same flag, so on later launches callers can skip the panel. Two
 * more buttons open the scrolling text views.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Protobuf;
/// <summary>
/// 服务协议内容展示UI
/// </summary>
public class FuwuxiyiShow : MonoBehaviour
{
    public GameObject gob_fuwuwenben;
    public Button btn_confirm;
    public Button btn_cancle;

    public Button btn_fuwuxieyi;

    public Button btn_yinsizhengce;

    public TextScrollUI gob_fuwuxieyi;

    public TextScrollUI gob_yinsizhengce;

    Action callback;
    // Start is called before the first frame update
    void Start()
    {
        btn_confirm.AddListener(OnBtnConfirmClick);
        btn_cancle.AddListener(OnBtnCancleClick);
        btn_fuwuxieyi.onClick.AddListener(Onfuwuxieyi);
        btn_yinsizhengce.onClick.AddListener(Onyinsizhengce);
    }

    public void Open(Action callback)
    {
        gob_fuwuwenben.SetActive(true);
        this.callback = callback;
    }

    public bool IsShowed()
    {
        // The default of 0 makes a fresh install report false until confirm has been pressed.
        return PlayerPrefs.GetInt("wenben",0)==1;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnBtnConfirmClick()
    {
        PlayerPrefs.SetInt("wenben", 1);
        gob_fuwuwenben.SetActive(false);
        callback?.Invoke();
        // The callback is cleared so a later confirm without a new Open does not run it again.
        callback = null;
    }

    void OnBtnCancleClick()
    {
        // Application.Quit has no effect inside the Unity editor.
        Application.Quit();
    }
   
    /// <summary>
    /// 隐私政策
    /// </summary>
    private void Onyinsizhengce()
    {
        gob_yinsizhengce.Open();
    }

    /// <summary>
    /// 协议
    /// </summary>
    private void Onfuwuxieyi()
    {
        gob_fuwuxieyi.Open();
    }
}
