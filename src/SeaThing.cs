/*
 * Base for swimming objects. Init stores the id and home and loads item data for the home's
 * current FishTID, so that id must be set first. isPlay is the shared pause flag: OnPause and
 * OnPlay toggle it and subclasses poll it. The collision, release and HUD hooks are virtual, with
 * empty or minimal defaults.
 */
using UnityEngine;
using DG.Tweening;
using System;

/// <summary>
/// 游动生物类：普通生物、用于吃的生物(可抛竿抓取)
/// </summary>
public abstract class SeaThing : ObjectBase
{
    private int Id;
    private ItemData data;

    public int ID
    {
        get
        {
            return Id;
        }
    }

    public ItemData Data
    {
        get
        {
            return data;
        }
    }

    private FishHome fishHome;

    public FishHome FishHomeData
    {
        get
        {
            return fishHome;
        }
    }

    public int Weight
    {
        get
        {
            Debug.LogError("已删列，请检查");
            return -1;
        }
    }

    public bool isPlay;

    private RectTransform grab;
    /// <summary>
    /// Looks up a child named grab on first use and scales its anchored position by the home's
    /// local scale, so (10, -20) at scale 0.5 gives (5, -10). With no such child it returns zero
    /// and searches again on the next call.
    /// </summary>
    public Vector2 GrabPos
    {
        get
        {
            if (grab == null)
            {
                grab = Trans.Find("grab")?.GetComponent<RectTransform>();
            }
            if (grab != null)
            {
                return grab.anchoredPosition * fishHome.RectTrans.localScale;
            }
            return Vector2.zero;
        }
    }

    public Transform GrabTrans
    {
        get
        {
            if (grab == null)
            {
                grab = Trans.Find("grab")?.GetComponent<RectTransform>();
            }
            return grab;
        }
    }


    /// <summary>
    /// 鱼名字  攻击显示
    /// </summary>
    public GameObject HUD
    {
        get;
        set;
    }

    public virtual void Init(int id, FishHome home)
    {
        Id = id;
        fishHome = home;
        data = ItemDataManager.Instance.GetItemData(home.FishTID);
        isPlay = true;
    }

    /// <summary>
    /// 钩子与鱼重碰撞
    /// </summary>
    /// <param name="time"></param>
    public virtual void OnCollision(float time, float force, Action<SeaThing> act = null)
    {

    }

    /// <summary>
    /// 初始化头顶名字
    /// </summary>
    /// <param name="hud"></param>
    public virtual void InitHUD(GameObject hud)
    {
        HUD = hud;
    }

    /// <summary>
    /// 显示名字
    /// </summary>
    /// <param name="show"></param>
    public virtual void ShowHUD(bool show)
    {
        // Without an HUD set, showing or hiding does nothing.
        if (HUD != null)
        {
            HUD.SetActive(show);
        }
    }

    /// <summary>
    /// 放鱼了
    /// </summary>
    public virtual void OnSetFree()
    {

    }

    public virtual void OnPause()
    {
        isPlay = false;
    }
    public virtual void OnPlay()
    {
        isPlay = true;
    }
}
