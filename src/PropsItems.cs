/*
 * Five concrete items, each pairing a currency id and a config id with one counter on
 * AquariumMainGame. Awake subscribes SetNum to that counter's change event, OnDestroy
 * unsubscribes, and GetMoneyNum reads the counter. The displayed count changes only when SetNum
 * runs.
 */
using Protobuf;
using UnityEngine;
using UnityEngine.UI;


public class BowbPropsItem : PropsItem
{
    protected override void Awake()
    {
        base.Awake();
        // id goes into the spend request; confId picks the config row for name, description and
        // icon.
        id = 107;
        confId = 71;
        // Clicks on this item are ignored and its button stays non-interactable.
        couldClick = false;
        // Subscribed in Awake, before the base Start, so any change after creation reaches the
        // row.
        AquariumMainGame.Instance.OnBombChange += SetNum;
    }

    /// <summary>
    /// Unsubscribing keeps the singleton from calling SetNum on a destroyed row whose Text no
    /// longer exists.
    /// </summary>
    private void OnDestroy()
    {
        AquariumMainGame.Instance.OnBombChange -= SetNum;
    }

    protected override int GetMoneyNum()
    {
        return AquariumMainGame.Instance.Bomb;
    }
}

public class PausePropsItem : PropsItem
{
    protected override void Awake()
    {
        base.Awake();
        // Same pattern: currency 106, config 32, no couldClick assignment here.
        id = 106;
        confId = 32;
        AquariumMainGame.Instance.OnFishStopChange += SetNum;
    }

    protected override int GetMoneyNum()
    {
        return AquariumMainGame.Instance.FishStop;
    }

    private void OnDestroy()
    {
        AquariumMainGame.Instance.OnFishStopChange -= SetNum;
    }
}
public class ShearPropsItem : PropsItem
{
    protected override void Awake()
    {
        base.Awake();
        // Currency 103, config 29, tied to the JianDao counter and event.
        id = 103;
        confId = 29;
        AquariumMainGame.Instance.OnJianDaoChange += SetNum;
    }

    protected override int GetMoneyNum()
    {
        return AquariumMainGame.Instance.JianDao;
    }
    private void OnDestroy()
    {
        AquariumMainGame.Instance.OnJianDaoChange -= SetNum;
    }
}

public class ShuiXiangPropsItem : PropsItem
{
    protected override void Awake()
    {
        base.Awake();
        // Currency 105, config 31, tied to the ShuiXiang counter and event.
        id = 105;
        confId = 31;
        AquariumMainGame.Instance.OnShuiXiangChange += SetNum;
    }

    protected override int GetMoneyNum()
    {
        return AquariumMainGame.Instance.ShuiXiang;
    }

    private void OnDestroy()
    {
        AquariumMainGame.Instance.OnShuiXiangChange -= SetNum;
    }
}

public class YouTongPropsItem : PropsItem
{
    protected override void Awake()
    {
        base.Awake();
        // Currency 104, config 30, tied to the YouTong counter and event.
        id = 104;
        confId = 30;
        AquariumMainGame.Instance.OnYouTongChange += SetNum;
    }

    protected override int GetMoneyNum()
    {
        return AquariumMainGame.Instance.YouTong;
    }

    private void OnDestroy()
    {
        AquariumMainGame.Instance.OnYouTongChange -= SetNum;
    }
}
