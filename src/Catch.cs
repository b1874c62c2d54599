/*
 * Drives a fishing hook that swings on an anchor, shoots out along the anchor's downward axis and
 * reels back to where it started. Init must run first: it sets the UI to report to, the speed read
 * from config and the catch skill. StartMove freezes the swing and launches the outward tween. The
 * first trigger contact ends that tween, attaches any SeaThing hit other than the map object, and
 * starts WaitMoveBack, whose completion hands the result to CatchFishUI.CatchMoveEnd and resumes
 * swinging. OnPause and OnPlay gate both tweens, the looping reel sound and, through isPlay, the
 * start of the return.
 */
#pragma warning disable
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;


/// <summary>
/// 钩子
/// </summary>
public class Catch : ObjectBase
{
    [SerializeField] private RectTransform maoDian = null;
    [SerializeField] private AnimationCurve totateCurve = null;
    [SerializeField] private RectTransform catchGrid = null;
    [SerializeField] private GameObject moveEffect = null;
    [SerializeField] private GameObject jianEffect = null;
    /// <summary>
    /// 钓钩摇摆时间
    /// </summary>
    private float totateTime = 2f;
    /// <summary>
    /// 钩子移动速度
    /// </summary>
    private float speed = 4.7f;
    public float Speed { get { return speed; } }
    /// <summary>
    /// 钩子UI
    /// </summary>
    private CatchFishUI catchFishUI;
    /// <summary>
    /// 是否摇摆
    /// </summary>
    private bool isRock;

    private void OnDestroy()
    {
        // Stops the return coroutine and kills both tweens so no completion callback runs on a
        // destroyed hook.
        StopAllCoroutines();
        twMaoDian?.Kill();
        twMaoDian = null;
        twGouZi?.Kill();
        twGouZi = null;
    }

    /// <summary>
    /// 锚点摇摆方向
    /// </summary>
    private bool maoDian_left;
    /// <summary>
    /// 锚点摇摆动画
    /// </summary>
    private Tweener twMaoDian;
    /// <summary>
    /// World position the cast started from; every return tween and every distance-based time uses
    /// it.
    /// </summary>
    private Vector3 startPos;
    private Tweener twGouZi;
    /// <summary>
    /// True only while the return tween runs; it gates SetFishFree and the reel loop sound in
    /// OnPause and OnPlay.
    /// </summary>
    private bool isMoveBack;
    private SeaThing catchThing;
    /// <summary>
    /// True from StartMove until the first trigger hit, so later contacts during the same cast are
    /// ignored.
    /// </summary>
    private bool isforward;
    /// <summary>
    /// Cleared by OnPause and set by Init and OnPlay; WaitMoveBack polls it before it creates the
    /// return tween.
    /// </summary>
    private bool isPlay;

    public void Init(CatchFishUI ui)
    {
        catchFishUI = ui;
        maoDian_left = false;
        isMoveBack = false;
        isPlay = true;

        // Overrides the default speed with config entry 3, parsed with the invariant culture so a
        // decimal point reads the same under every system locale.
        speed = float.Parse(ConfigueDataManager.Instance.GetConfigueData(3).configure, System.Globalization.CultureInfo.InvariantCulture);

        // Without an upgrade manager the fixed skill entry 46 is read, otherwise the current skill
        // for slot 2; its skillEffect later scales the return speed.
        if (AquariumMainGame.Instance.UpgradeManager == null)
        {
            catchSkill = SkillDataManager.Instance.GetSkillData(46);
        }
        else
        {
            catchSkill = AquariumMainGame.Instance.UpgradeManager.GetCurSkillDate(2);
        }
        moveEffect.SetActive(false);
    }

    /// <summary>
    /// 钩子左右摇摆
    /// </summary>
    private void MaoYaoBai()
    {
        Vector3 pos = new Vector3(0f, 0f, 45f);
        // Alternates between +45 and -45 degrees; the first call after Init goes to +45 because
        // maoDian_left starts false.
        pos.z = maoDian_left ? -45 : 45;
        isRock = true;
        // Each completion flips the direction and calls MaoYaoBai again, so the swing repeats
        // until paused or killed and twMaoDian always holds the current leg.
        twMaoDian = maoDian.DORotate(pos, totateTime)
        .SetEase(totateCurve).OnComplete(() =>
        {
            maoDian_left = !maoDian_left;
            MaoYaoBai();
        });
    }

    /// <summary>
    /// 开始移动
    /// </summary>
    public void StartMove()
    {
        // The target is 20 units from the anchor along its current down axis; at speed 4.7 the
        // outward trip takes 20 / 4.7 ≈ 4.26 s.
        Vector3 dir = -maoDian.up;
        float distance = 20;
        float time = distance / speed;
        Vector3 endPos = dir * distance + maoDian.position;
        startPos = Trans.position;
        isforward = true;
        isRock = false;
        // Pausing the swing keeps the anchor angle fixed while the hook travels, and OnPlay leaves
        // it paused because isRock is now false.
        twMaoDian.Pause();
        moveEffect.SetActive(true);
        twGouZi = Trans.DOMove(endPos, time).SetEase(Ease.Linear);
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (isforward)
        {
            string name = collision.name;
            // Distance already travelled gives the return time at base speed; this value stands
            // when the map object is hit and nothing is held.
            float distance = Vector3.Distance(Trans.position, startPos);
            float time = distance / speed;
            moveEffect.SetActive(false);
            if (name != "map")
            {
                catchThing = collision.GetComponent<SeaThing>();
                catchThing.RectTrans.SetParent(catchGrid);
                // Offsets by the grab point so that point, not the item's pivot, sits on the grid
                // origin; the rotation is also cleared.
                catchThing.RectTrans.anchoredPosition = Vector2.zero - catchThing.GrabPos;
                catchThing.RectTrans.localRotation = Quaternion.Euler(Vector3.zero);
                // Return speed is the base speed scaled by skillEffect / Weight, with that ratio
                // capped at 1; this local shadows the field.
                float speed = Mathf.Min(catchSkill.skillEffect / catchThing.Weight, 1) * this.speed;
                time = distance / speed;
                // Hands over FishRunAway as the callback the held item can use to drop off the
                // hook.
                catchThing.OnCollision(time, catchSkill.skillEffect, FishRunAway);

                AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(12).sound, 1f);
            }

            isforward = false;
            // The coroutine is kept in icatchBack so FishRunAway can stop and replace it.
            icatchBack = WaitMoveBack(time, waitBackTime);
            StartCoroutine(icatchBack);
        }
    }

    /// <summary>
    /// 回来等待时间
    /// </summary>
    private const float waitBackTime = 0.1f;
    private SkillData catchSkill;
    private IEnumerator icatchBack;

    /// <summary>
    /// 等待返回
    /// </summary>
    private IEnumerator WaitMoveBack(float time, float wait = 0f, bool sound = true)
    {
        // Killing the current tween first keeps the outward tween or an earlier return tween from
        // fighting the new one over the position.
        if (twGouZi != null)
        {
            twGouZi.Kill();
            twGouZi = null;
        }
        yield return new WaitForSeconds(wait);
        // Waiting here while paused means the return tween is never created during a pause, where
        // OnPause could not reach it.
        while (!isPlay)
        {
            yield return null;
        }

        if (sound)
        {
            AudioController.Instance.SoundPlayLoop(SoundDataManager.Instance.GetSoundData(11).sound);
        }
        
        isMoveBack = true;
        twGouZi = Trans.DOMove(startPos, time).SetEase(Ease.Linear).OnComplete(() =>
         {
             isMoveBack = false;
             isRock = true;
             if (twMaoDian != null)
             {
                 twMaoDian.Play();
             }
             // catchThing is null when only the map was hit or the item got away, so CatchMoveEnd
             // can receive null.
             catchFishUI.CatchMoveEnd(catchThing);
             catchThing = null;
             AudioController.Instance.SoundStopLoop(SoundDataManager.Instance.GetSoundData(11).sound);
         });
    }

    /// <summary>
    /// 接住后的鱼跑了
    /// </summary>
    private void FishRunAway(SeaThing fish)
    {
        catchThing = null;
        // Restarts the return from the current position at base speed, since nothing is held any
        // more.
        float time = Vector3.Distance(Trans.position, startPos) / speed;

        StopCoroutine(icatchBack);
        // No wait, and sound is false so the reel loop is not started a second time; the
        // completion callback still stops it.
        icatchBack = WaitMoveBack(time, 0f, false);
        StartCoroutine(icatchBack);
    }

    /// <summary>
    /// 暂停
    /// </summary>
    public void OnPause()
    {
        if (twMaoDian != null)
            twMaoDian.Pause();
        if (twGouZi != null)
            twGouZi.Pause();
        if (isMoveBack)
        {
            AudioController.Instance.SoundStopLoop(SoundDataManager.Instance.GetSoundData(11).sound);
        }
        isPlay = false;
    }
    public void OnPlay()
    {
        isPlay = true;
        if (twMaoDian != null)
        {
            // The swing resumes only if it was running before, so a pause during a cast keeps the
            // anchor still.
            if (isRock)
            {
                twMaoDian.Play();
            }
        }
        if (twGouZi != null)
            twGouZi.Play();
        if (isMoveBack)
        {
            AudioController.Instance.SoundPlayLoop(SoundDataManager.Instance.GetSoundData(11).sound);
        }
    }

    /// <summary>
    /// 放鱼
    /// </summary>
    public bool SetFishFree()
    {
        // Returns true only when an item is held during the return.
        if (isMoveBack)
        {
            if (catchThing != null)
            {
                // The item is told it is free and dropped from the UI, the hook returns empty via
                // FishRunAway, and a copy of jianEffect is spawned beside its template.
                catchThing.OnSetFree();
                catchFishUI.SeaThingRemove(catchThing);

                FishRunAway(null);
                GameObject move = Instantiate(jianEffect, jianEffect.transform.parent);
                move.SetActive(true);
              
                return true;
            }
        }
        return false;
    }

    private RectTransform prect;
    public RectTransform GetParentRect()
    {
        if (prect == null)
        {
            // Cached on the first call; a later change of parent is not picked up.
            prect = Trans.parent.GetComponent<RectTransform>();
        }
        return prect;
    }
}
