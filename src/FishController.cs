/*
 * Moves one fish around its FishHome and handles it being hooked and escaping. Init records x
 * bounds of ±Distance and starts swimming only when the home's Speed and Distance are both
 * positive. OnMove tweens x toward a random target and, if Distance_y is positive, starts an
 * endless y bob. When an x leg ends, OnRound picks the next target on the far side and sets
 * animator state 1; OnRoundExit, when called, resumes through OnMoveTgPos. SetTarget can send the
 * fish to the hook's line, OnCollision freezes it, and RunAway later returns it to the home origin
 * before normal swimming restarts.
 */
#pragma warning disable
using System.Collections;
using UnityEngine;
using DG.Tweening;
using System;
using static ActorAnimator;

/// <summary>
/// 鱼生成、死亡
/// </summary>
public class FishController : SeaThing
{
    [SerializeField] private AnimationCurve moveCurve;

    /// <summary>
    /// The curve goes 0, 1, 0, -1, 0. From a start y of 0 the bob reaches Distance_y at 1.5 s, 0 at
    /// 3 s, -Distance_y at 4.5 s and 0 again at 6 s, so each loop restart is seamless.
    /// </summary>
    private AnimationCurve moveyCurve = new AnimationCurve(
        new Keyframe(0, 0),

        new Keyframe(0.25f, 1),

        new Keyframe(0.5f, 0),

        new Keyframe(0.75f, -1),

        new Keyframe(1f, 0)
        );

    /// <summary>
    /// 跑了的方法
    /// </summary>
    private Action<SeaThing> runAwayact;

    /// <summary>
    /// 跑了之后不再返回时间
    /// </summary>
    private float runTime;

    private Tween twMove_x;
    private Tween twMove_y;
    private Tween twMoveAway;
    /// <summary>
    /// Each setter kills the tween it replaces, so at most one tween per slot drives the fish;
    /// completion callbacks clear the backing field directly because their tween is already done.
    /// </summary>
    private Tween TwMove_x
    {
        set
        {
            if (twMove_x != null)
            {
                twMove_x.Kill();
                twMove_x = null;
            }
            twMove_x = value;
        }
    }
    private Tween TwMove_y
    {
        set
        {
            if (twMove_y != null)
            {
                twMove_y.Kill();
                twMove_y = null;
            }
            twMove_y = value;
        }
    }
    private Tween TwMoveAway
    {
        set
        {
            if (twMoveAway != null)
            {
                twMoveAway.Kill();
                twMoveAway = null;
            }
            twMoveAway = value;
        }
    }
    private Animator animator;
    /// <summary>
    /// 目标
    /// </summary>
    private Vector2 tgPos;

    /// <summary>
    /// 方向
    /// </summary>
    private ActorAnimator.Forward forward;
    /// <summary>
    /// 偏移时间
    /// </summary>
    private float offTime = 0.2f;

    private Vector2 lpos = Vector2.zero;
    private Vector2 rpos = Vector2.zero;

    public override void Init(int id, FishHome home)
    {
        base.Init(id, home);
        animator = GetComponent<Animator>();

        isCaught = false;
        // lpos and rpos keep y at 0, so every swim target lies on the home's horizontal axis.
        lpos.x = -FishHomeData.Distance;
        rpos.x = FishHomeData.Distance;
        //速度为0的时候不移动
        if (FishHomeData.Speed > 0 && FishHomeData.Distance > 0)
        {
            OnMove();
        }
    }

    IEnumerator iRunAway;
    bool isCaught;
    /// <summary>
    /// 钩子鱼AI
    /// </summary>
    /// <param name="time"></param>
    /// <param name="force"></param>
    public override void OnCollision(float time, float force, Action<SeaThing> act = null)
    {
        if (!isCaught)
        {
            // Only the first hit acts; further calls while isCaught is set do nothing.
            isCaught = true;

            //停止鱼的移动
            StopAllCoroutines();

            // Tweens are killed directly rather than through the setters, and StopAllCoroutines
            // above also ends any pending RunAway or OnMoveTgPos.
            twMove_x?.Kill();
            twMove_x = null;
            twMove_y?.Kill();
            twMove_y = null;
            twMoveAway?.Kill();
            twMoveAway = null;

            //停止hud显示
            ShowHUD(false);
        }
    }

    public override void OnPause()
    {
        base.OnPause();
        twMove_x?.Pause();
        twMove_y?.Pause();
        twMoveAway?.Pause();
    }
    public override void OnPlay()
    {
        base.OnPlay();
        twMove_x?.Play();
        twMove_y?.Play();
        twMoveAway?.Play();
    }
    /// <summary>
    /// 放鱼了
    /// </summary>
    public override void OnSetFree()
    {
        if (iRunAway != null)
        {
            StopCoroutine(iRunAway);
            iRunAway = null;
        }
    }

    /// <summary>
    /// 开始正常移动 立即执行
    /// </summary>
    /// <returns></returns>
    private IEnumerator RunAway()
    {
        //先等待逃跑时间再回去
        yield return new WaitForSeconds(runTime);
        // Waits while paused so the return tween is not created during a pause.
        while (!isPlay)
        {
            yield return null;
        }

        isCaught = false;
        SetState(0);
        // Assigning parent keeps the world position, so the anchored position is now relative to
        // the home and its length is the distance to the home origin.
        RectTrans.parent = FishHomeData.Trans;
        SetWordForward(FishHomeData.Trans.position);
        float distance = Vector2.Distance(RectTrans.anchoredPosition, Vector2.zero);
        // Returns at triple swim speed; with Speed 50 and a distance of 300 the trip takes 300 /
        // 150 = 2 s.
        float speed = FishHomeData.Speed * 3f;
        float time = distance / speed;
        RectTrans.localEulerAngles = Vector3.zero;
        ShowHUD(true);
        AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(14).sound, 1f);
        TwMoveAway = RectTrans.DOAnchorPos(Vector2.zero, time).SetEase(moveCurve).OnComplete(() =>
        {
            // Normal swimming restarts from the home origin once the fish is back.
            OnMove();
            twMoveAway = null;
        });
        // The escape callback fires once, as the return begins, and is then cleared.
        runAwayact?.Invoke(this);
        runAwayact = null;
    }

    /// <summary>
    /// 鱼移动
    /// </summary>
    private void OnMove()
    {
        float xr = UnityEngine.Random.Range(0, 1f);
        float yr = UnityEngine.Random.Range(0, 1f);
        // xr picks the side and yr the fraction of the radius: with Distance 100, xr 0.7 and yr
        // 0.4 the target is (40, 0), and from x -20 the fish faces right.
        tgPos = xr > 0.5f ? rpos * yr : lpos * yr;
        SetForward(tgPos);
        // The distance includes any current y offset from the bob; from (-20, 0) to (40, 0) at
        // Speed 30 the leg takes 60 / 30 = 2 s.
        float distance = Vector2.Distance(tgPos, RectTrans.anchoredPosition);
        float time = distance / FishHomeData.Speed;

        TwMove_x = RectTrans.DOAnchorPosX(tgPos.x, time).SetEase(moveCurve).OnComplete(() =>
        {
            twMove_x = null;
            OnRound();
        });

        //Y轴变化
        if (FishHomeData.Distance_y > 0)
        {
            TwMove_y = RectTrans.DOAnchorPosY(FishHomeData.Distance_y, 6).SetEase(moveyCurve).SetLoops(-1);
        }
    }

    /// <summary>
    /// 移动到目标1
    /// </summary>
    /// <returns></returns>
    private IEnumerator OnMoveTgPos()
    {
        // Time is measured before the pause wait, from the position at the moment of the call.
        float distance = Vector2.Distance(tgPos, RectTrans.anchoredPosition);
        float time = distance / FishHomeData.Speed;

        SetState(0);
        SetForward(tgPos);

        while (!isPlay)
        {
            yield return null;
        }
        TwMove_x = RectTrans.DOAnchorPosX(tgPos.x, time).SetEase(moveCurve).OnComplete(() =>
        {
            twMove_x = null;
            OnRound();
        });
        yield return null;
    }

    /// <summary>
    /// 游泳
    /// </summary>
    private void OnRound()
    {
        float r = UnityEngine.Random.Range(0, 1f);
        // The next target lies on the side opposite the current facing, at a random fraction of
        // the radius; movement resumes only through OnRoundExit.
        tgPos = (forward == Forward.left) ? rpos * r : lpos * r;
        SetState(1);
    }

    /// <summary>
    /// 设置方向
    /// </summary>
    /// <param name="forward"></param>
    private void SetForward(Forward forward)
    {
        animator.SetInteger("forward", (int)forward);
    }

    /// <summary>
    /// 设置动画状态
    /// </summary>
    /// <param name="state"></param>
    private void SetState(int state)
    {
        animator.SetInteger("state", state);
    }

    /// <summary>
    /// UI版使用
    /// </summary>
    /// <param name="pos"></param>
    private void SetForward(Vector2 pos)
    {
        // Compares anchored x in the home's UI space, and an equal x counts as right;
        // SetWordForward does the same with world x.
        if (pos.x < RectTrans.anchoredPosition.x)
        {
            forward = Forward.left;
            SetForward(ActorAnimator.Forward.left);
        }
        else
        {
            forward = Forward.right;
            SetForward(ActorAnimator.Forward.right);
        }
    }

    /// <summary>
    /// 世界版使用
    /// </summary>
    /// <param name="pos"></param>
    private void SetWordForward(Vector3 pos)
    {
        if (pos.x < Trans.position.x)
        {
            forward = Forward.left;
            SetForward(ActorAnimator.Forward.left);
        }
        else
        {
            forward = Forward.right;
            SetForward(ActorAnimator.Forward.right);
        }
    }


    /// <summary>
    /// 跑完一轮  等待时间
    /// </summary>
    private void OnRoundExit()
    {
        if (!isCaught)
        {
            StartCoroutine(OnMoveTgPos());
        }
    }


    /// <summary>
    /// 设置鱼来吃钩子 并返回是否来吃
    /// </summary>
    /// <param name="gou"></param>
    public bool SetTarget(Catch gou)
    {
        if (FishHomeData.Suicide > 0)
        {
            float r = UnityEngine.Random.Range(0f, 1f);
            Transform tran = gou.Trans;
            // gou1 is the point on the hook's vertical at the fish's height. The vertical gap is
            // divided by Mathf.Cos(tran.rotation.z), and endPos lies that far from the hook along
            // its down axis.
            Vector3 gou1 = new Vector3(tran.position.x, Trans.position.y, 0);
            float distance = Vector3.Distance(tran.position, gou1) / Mathf.Cos(tran.rotation.z);
            Vector3 endPos = tran.position + distance * -tran.up.normalized;
            // The fish reacts only when that point is within SDistance of it; otherwise it keeps
            // swimming and false is returned.
            if (Vector3.Distance(endPos, Trans.position) <= FishHomeData.SDistance)
            {
                twMove_x?.Kill();
                twMove_x = null;
                twMove_y?.Kill();
                twMove_y = null;
                twMoveAway?.Kill();
                twMoveAway = null;
                // Travel time uses the hook's speed and the move is in world space; on arrival
                // RunAway starts with no delay.
                float time = distance / gou.Speed;
                SetWordForward(endPos);

                TwMove_x = Trans.DOMove(endPos, time).SetEase(Ease.Linear).OnComplete(() =>
                {
                    runTime = 0;
                    StartCoroutine(RunAway());
                });

                return true;
            }
        }
        return false;
    }

    private void LateUpdate()
    {

    }

    private void OnDestroy()
    {
        // Stops coroutines and kills every tween so no callback touches a destroyed fish.
        StopAllCoroutines();
        twMove_x?.Kill();
        twMove_x = null;
        twMove_y?.Kill();
        twMove_y = null;
        twMoveAway?.Kill();
        twMoveAway = null;
    }
}
