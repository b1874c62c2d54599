/*
 * One collectible coin in the scene. Its scale follows the amount it stands for, and a flash
 * sprite under it cycles frames. While CoinManager's MultiRewardTime is still ahead of the current
 * Unix time, the coin bobs in a looping punch tween. SetPosition readies it for display, and
 * Collect, ImmCollect and MoveTo put it on layer 14, tween it to a target and hand it to a
 * callback when done. OnDisable kills both tweens, so a coin that is re-enabled starts with none.
 */
using System;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 一条金币
/// </summary>
public class Coin : MonoBehaviour
{
    public CurrencyType currencyType;

    /// <summary>
    /// 需要显示多少个金币
    /// </summary>
    private int currencyNum;

    /// <summary>
    /// 需要显示多少个金币
    /// </summary>
    public int CurrencyNum
    {
        get
        {
            return currencyNum;
        }
        // There are three size steps. Gold under 500 is 0.6, under 1500 is 1, and anything else is
        // 1.2, so 800 gold gives 1. Fish gold uses 20 and 60 as its steps. SetPosition resets the
        // scale to one, so set this after calling it.
        set
        {
            currencyNum = value;
            if (currencyType == CurrencyType.Gold)
            {
                if (currencyNum < 500)
                {
                    transform.localScale = Vector3.one * 0.6f;
                }
                else if (currencyNum < 1500)
                {
                    transform.localScale = Vector3.one * 1f;
                }
                else
                {
                    transform.localScale = Vector3.one * 1.2f;
                }
            }
            else
            {
                if (currencyNum < 20)
                {
                    transform.localScale = Vector3.one * 0.6f;
                }
                else if (currencyNum < 60)
                {
                    transform.localScale = Vector3.one * 1f;
                }
                else
                {
                    transform.localScale = Vector3.one * 1.2f;
                }
            }
        }
    }
    public int ExhibitionId { get; set; }
    [SerializeField] private Renderer rendererTarget;

    [SerializeField] private AnimationCurve curve; // 动画曲线

    //金币底部闪光
    [SerializeField] private Sprite[] sprites;
    [SerializeField] private SpriteRenderer targetSprite;


    [SerializeField] private float timeCount;
    private int index = 0;



    /// <summary>
    /// loopTween is the idle bobbing. tween is the move started by Collect, ImmCollect or MoveTo,
    /// and it is only cleared in OnDisable.
    /// </summary>
    private Tween loopTween;
    private Tween tween;
    // Start is called before the first frame update
    void Start()
    {
        gameObject.tag = "coin";
    }

    /// <summary>
    /// 设置位置
    /// </summary>
    /// <param name="position"></param>
    public void SetPosition(Vector3 position)
    {
        transform.localScale = Vector3.one;
        transform.gameObject.layer = 0;
        transform.GetComponent<BoxCollider>().enabled = true;
        transform.GetChild(0).gameObject.layer = 0;
        transform.position = position;
        transform.rotation = Quaternion.Euler(90, 0, 0);
        // The order lands in 29900..30099, because Random.Range excludes the int maximum, so
        // overlapping coins rarely share one order.
        rendererTarget.sortingOrder = 30000 + UnityEngine.Random.Range(-100, 100);
    }

    private void OnDisable()
    {
        if (loopTween != null)
        {
            loopTween.Kill();
            loopTween = null;
        }
        if (tween != null)
        {
            tween.Kill();
            tween = null;
        }
    }

    /// <summary>
    /// 收集
    /// </summary>
    public void Collect(Action<Coin> callback)//动画移动到UI的回调
    {
        if (loopTween != null)
        {
            loopTween.Kill();
        }
        transform.gameObject.layer = 14;
        transform.GetChild(0).gameObject.layer = 14;
        var t = currencyType == CurrencyType.Gold ? CoinManager.Instance.goldTarget : CoinManager.Instance.fishTarget;
        // Reparenting to the target's parent lets the target's localPosition be used directly as
        // the end point of the tween.
        transform.SetParent(t.parent);
        tween = transform.DOLocalMove(t.localPosition, 0.8f).SetEase(curve).OnComplete(() => { callback(this); });
    }

    public void ImmCollect(Action<Coin> callback)//动画移动到UI的回调
    {
        if (loopTween != null)
        {
            loopTween.Kill();
        }
        transform.gameObject.layer = 14;
        transform.GetChild(0).gameObject.layer = 14;
        var t = currencyType == CurrencyType.Gold ? CoinManager.Instance.goldTarget : CoinManager.Instance.fishTarget;
        transform.SetParent(t.parent);
        tween = transform.DOLocalMove(t.localPosition, 0.8f).SetEase(curve).OnComplete(() => { callback(this); });
    }


    public void MoveTo(Vector3 position, Action<Coin> callback)//动画移动到UI的回调
    {
        if (loopTween != null)
        {
            loopTween.Kill();
        }
        transform.gameObject.layer = 14;
        transform.GetChild(0).gameObject.layer = 14;
        // Unlike Collect's 0.8 s local move, this moves to a world-space position in 0.2 s.
        tween = transform.DOMove(position, 0.2f).SetEase(curve).OnComplete(() => { callback(this); });
    }

    // Update is called once per frame
    void Update()
    {
        timeCount -= Time.deltaTime;
        if (timeCount <= 0)
        {
            // Flash frames step every 0.12 s and wrap back to the first; the serialized timeCount
            // only sets the delay before the first step.
            timeCount = 0.12f;
            targetSprite.sprite = sprites[index];
            index++;
            if (index == sprites.Length)
            {
                index = 0;
            }
        }

        if (CoinManager.Instance.MultiRewardTime - TimeManager.Instance.CurUnixTime > 0)
        {
            // Bobbing only starts when no move tween exists. Since tween stays set after a move
            // until OnDisable, a coin that has moved does not bob again.
            if (loopTween == null && tween == null)
            {
                loopTween = transform.DOPunchPosition(Vector3.forward * 0.5f, UnityEngine.Random.Range(1.5f, 2f)).SetLoops(int.MaxValue);
            }
        }
        else
        {
            if (loopTween != null)
            {
                loopTween.Kill();
                loopTween = null;
            }
        }
    }

    public enum CurrencyType
    {
        Gold,
        FishGold,
    }
}
