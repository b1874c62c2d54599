/*
 * Drives one fired bullet from launch to payout. After Init, SetParent and SetAxis, Fire starts
 * the flight. Each Update then sweeps for fish with sphere casts, moves the arrow head and has
 * JointManager grow or shrink the rope of joints behind it. Every hit lowers the running attack
 * through OnHitFish and CalProperties, and the speed derived from that attack falls until it
 * reaches zero. That starts PreMoveBack, a tweened drop, and then MoveBack. During MoveBack the
 * rope is shortened joint by joint until JointManager reports it done, and then the Fire callback
 * runs, caught fish are paid into CatchFishDataManager and the object is destroyed.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace CatchFish
{
    /// <summary>
    /// 子弹（轮船炮弹）基类
    /// </summary>
    public class BulletBase : MonoBehaviour
    {
        /// <summary>
        /// 子弹拖尾特效
        /// </summary>
        [SerializeField] GameObject goBulletEffect;

        /// <summary>
        /// Rope of joints between the tail and the arrow head; it is found among the children in
        /// Awake and supplies both transforms.
        /// </summary>
        private JointManager jointManager;

        protected float _initVlocity;
        protected float _velocity;
        protected float _initAttack;
        protected float _attack;
        /// <summary>
        /// Attack used for the latest hit after attenuation and any vulnerability bonus;
        /// CalProperties copies it from attackTrueCache and ArmorBreakEffect reads it.
        /// </summary>
        protected float _attackCache;
        /// <summary>
        /// Total attack lost to hits so far; each hit adds the hit fish's floating defense times
        /// attackFactor.
        /// </summary>
        protected float _subAttack;
        protected float _initArmorBreak;
        protected float _armorBreak;
        /// <summary>
        /// Below this ratio of current to floating attack, FishCatched scales the hit attack down
        /// by a power curve; the next field is that power's exponent.
        /// </summary>
        private float _attackStartAttenuationPercent;
        private float _attackStartAttenuationFactor;
        private WeaponData weaponData;
        /// <summary>
        /// speedFactor and attackFactor are read from configuration in Awake and shape CalVelocity
        /// and OnHitFish.
        /// </summary>
        protected float speedFactor;
        protected float attackFactor;

        protected Transform arrow;
        protected Transform arrowWei;
        private BulletArrow bulletArrow;

        private float moveBackDuration = 1f;

        /// <summary>
        /// Stays true until the first MoveTo, which then records the flight start time.
        /// </summary>
        private bool firstPress = true;

        /// <summary>
        /// World position of the arrow head at Awake, used as the origin when measuring rope
        /// length.
        /// </summary>
        private Vector3 originPos;
        private float curLenght;
        /// <summary>
        /// Phase flags: moveTo while flying, preMoveBack during the drop tweens, moveBack while the
        /// rope is reeled in; each phase sets its own flag and clears the previous one.
        /// </summary>
        private bool moveBack;
        private bool preMoveBack;
        private bool moveTo;
        private float time;
        /// <summary>
        /// Seconds since the first MoveTo; CalProperties multiplies it by attackAttenuation.
        /// </summary>
        private float moveTime;
        /// <summary>
        /// Callback passed to Fire; it runs once the rope is fully removed, before the catch is
        /// paid out.
        /// </summary>
        protected Action BulletMovedBack;
        private Transform parent;

        /// <summary>
        /// Fish caught by this bullet; they are towed along the rope and settled in
        /// OnMoveBackFinished.
        /// </summary>
        protected List<FishBase> catchedFishList = new List<FishBase>();

        public float arrowMoveToSpurtTime = 0.2f;
        public float arrowPreBackTime = 0.2f;
        public float arrowDropRotateTime = 3f;
        public float arrowDropTime = 1.2f;
        public float arrowDropDistance = -0.3f;
        public AnimationCurve curve;
        public AnimationCurve maveBackCurve;

        Tweener tweener;

        /// <summary>
        /// For each fish layer key, the sweep origin from the previous frame, so RayHit can cast
        /// over the ground covered since then.
        /// </summary>
        Dictionary<int, Vector3> posCacheDic = new Dictionary<int, Vector3>();

        float colliderTime;
        /// <summary>
        /// One-shot flags: after a physics-callback hit the next RayHit is skipped, and after a
        /// sweep hit the next collision or trigger callback is ignored, so one contact is not
        /// counted twice.
        /// </summary>
        bool boxHit;
        bool rayHit;
        Vector3 contanctPoint;

        /// <summary>
        /// Defense of the last fish hit; OnHitFish uses it to lower attack.
        /// </summary>
        protected float fishDefenseFloating;

        /// <summary>
        /// Whether the last hit caught its fish; DropEffect branches on it.
        /// </summary>
        private bool catched;
        private bool attack;

        /// <summary>
        /// Per-fish lightning effect state: the joint the effect is at, its running hop tween and
        /// its loaded prefab.
        /// </summary>
        Dictionary<FishBase, DistanceJoint2D> curJoint2DDic = new Dictionary<FishBase, DistanceJoint2D>();
        Dictionary<FishBase, Tweener> dianTwDic = new Dictionary<FishBase, Tweener>();
        Dictionary<FishBase, GameObject> dianEffectPrefDic = new Dictionary<FishBase, GameObject>();

        /// <summary>
        /// 当前攻速
        /// </summary>
        public float Velocity { get => _velocity; set => _velocity = value; }

        /// <summary>
        /// 漂浮攻击力（攻击力上限）
        /// </summary>
        public float FloatingAttack { get => _initAttack * SingleTonBase<CatchFishDataManager>.Instance.DoubleHitAddEffect; }


        /// <summary>
        /// 当前攻击力（每次鱼被命中后会依次递减的值）
        /// </summary>
        public float Attack { get => _attack; set => _attack = value; }

        /// <summary>
        /// 当前破甲（鱼的护甲）
        /// </summary>
        public float ArmorBreak { get => _armorBreak; set => _armorBreak = value; }

        /// <summary>
        /// Config values are parsed with the invariant culture so a decimal point reads the same on
        /// any locale.
        /// </summary>
        protected virtual void Awake()
        {
            speedFactor = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(73).configure, System.Globalization.CultureInfo.InvariantCulture);
            attackFactor = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(72).configure, System.Globalization.CultureInfo.InvariantCulture);

            // JointManager must sit under this object; the arrow head, tail and arrow component
            // are all reached through it.
            jointManager = GetComponentInChildren<JointManager>();
            arrow = jointManager.GetArrowTrans();
            arrowWei = jointManager.GetArrowWeiTrans();
            bulletArrow = arrow.GetComponentInChildren<BulletArrow>();
            // Taken before any flight, so rope length is measured from the launch point.
            originPos = arrow.position;

            _attackStartAttenuationPercent = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(82).configure, System.Globalization.CultureInfo.InvariantCulture);
            _attackStartAttenuationFactor = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(83).configure, System.Globalization.CultureInfo.InvariantCulture);
        }

        void Start()
        {
        }

        /// <summary>
        /// Stores the transform that Fire later reparents the bullet to.
        /// </summary>
        public void SetParent(Transform parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// JointCountControll reads the axis on every Update, so this must be called before the
        /// first frame.
        /// </summary>
        public void SetAxis(Transform axis)
        {
            jointManager.SetAxis(axis);
        }

        /// <summary>
        /// 初始化，
        /// </summary>
        /// <param name="data">武器数据（初始攻速、初始攻击力、回收时间、初始破甲）</param>
        public virtual void Init(WeaponData data)
        {
            // Current and initial values are both reset, and moveTime goes back to zero so attack
            // attenuation starts fresh.
            weaponData = data;
            _velocity = data.initSpeed;
            _attack = data.initAttack;
            _initAttack = data.initAttack;
            _initVlocity = data.initSpeed;
            this.moveBackDuration = weaponData.backDuration;
            moveTime = 0;
            _initArmorBreak = data.initArmorBreak;
            _armorBreak = data.initArmorBreak;
        }

        /// <summary>
        /// 出膛发射
        /// </summary>
        public virtual void Fire(Action BulletMovedBack)
        {
            // Init, SetParent and SetAxis must come first. OnTriggerEnter is handed to the arrow
            // so its trigger contacts come back here.
            this.BulletMovedBack = BulletMovedBack;
            transform.SetParent(parent);

            bulletArrow.Init(OnTriggerEnter);
            goBulletEffect.SetActive(true);
            moveTo = true;
        }

        /// <summary>
        /// 外形整体移动
        /// </summary>
        protected virtual void MoveTo()
        {
            // The flight clock starts on the first moving frame, not at Fire.
            if (firstPress)
            {
                time = Time.time;
                firstPress = false;
            }
            // Fish still attached to the arrow head are moved onto the joint behind it once one
            // exists, so they trail along the rope instead of the tip.
            for (int i = 0; i < catchedFishList.Count; i++)
            {
                FishBase fish = catchedFishList[i];
                if (fish != null && fish.Target == arrow.transform
                    && arrow.GetComponent<DistanceJoint2D>().connectedBody != null)
                {
                    fish.Target = arrow.GetComponent<DistanceJoint2D>().connectedBody.transform;
                }
            }

            moveTime = Time.time - time;

            // CalProperties may already have called PreMoveBack when speed hit zero; returning
            // here keeps the arrow from moving on that frame.
            CalProperties();
            if (_velocity <= 0) return;

            // Moves along the arrow's own down axis by velocity times deltaTime each frame.
            arrow.Translate(new Vector3(0, -_velocity * Time.deltaTime, 0), Space.Self);
        }

        /// <summary>
        /// 计算攻击力和攻速
        /// </summary>
        protected virtual void CalProperties()
        {
            // Attack is rebuilt each call rather than decremented: floating cap minus hit losses
            // plus attackAttenuation times flight time. For example, cap 100, _subAttack 20,
            // attenuation -5 and 2 s give 100 - 20 - 10 = 70.
            _attackCache = attackTrueCache;
            _attack = FloatingAttack - _subAttack + weaponData.attackAttenuation * moveTime;

            CalVelocity();
        }

        /// <summary>
        /// 计算攻速
        /// </summary>
        private void CalVelocity()
        {
            // factor maps attack from cap*(1-speedFactor) up to the cap onto 0..1. With
            // speedFactor 0.5 and cap 100, attack 75 gives (75-50)/100/0.5 = 0.5, so speed is
            // init*(0.3375-0.175+0.019) = init*0.1815. Attack 100 gives factor 1 and init*1.019.
            // Attack at or below 50 gives 0.
            float factor = Mathf.Max(0, (_attack - FloatingAttack * (1 - speedFactor)) / FloatingAttack / speedFactor);
            float trueSpeed = _initVlocity * (Mathf.Pow(factor, 2f) * 1.35f - factor * 0.35f + 0.019f);
            _velocity = factor > 0 ? trueSpeed : 0;
            // Zero speed ends the flight and starts the drop.
            if (_velocity <= 0)
            {
                PreMoveBack();
            }
        }

        /// <summary>
        /// 准备回收
        /// </summary>
        protected void PreMoveBack()
        {
            // Turning off the arrow collider stops further hits while the rope is reeled in.
            moveTo = false;
            preMoveBack = true;
            bulletArrow.EnableCollider(false);
            goBulletEffect.SetActive(false);
            DropEffect();
        }

        /// <summary>
        /// 掉落效果（外形后方圆球掉落再回收）
        /// </summary>
        private void DropEffect()
        {
            // Both branches tilt the whole bullet 20 degrees about y over arrowDropRotateTime and
            // swing the arrow +12 degrees about z over arrowDropTime. When that completes, they
            // start MoveBack and swing the arrow -24 degrees over half that time.
            if (catched)
            {
                transform.DOLocalRotate(new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y + 20,
                    transform.localEulerAngles.z), arrowDropRotateTime).SetEase(curve);
                tweener = arrow.DOLocalRotate(new Vector3(arrow.localEulerAngles.x, arrow.localEulerAngles.y,
                                arrow.localEulerAngles.z + 12), arrowDropTime)
                    .OnComplete(() =>
                    {
                        MoveBack();
                        // The finished tween is killed before the field is reused for the return
                        // swing.
                        tweener?.Kill();
                        tweener = arrow.DOLocalRotate(new Vector3(arrow.localEulerAngles.x, arrow.localEulerAngles.y,
                            arrow.localEulerAngles.z - 24), arrowDropTime * 0.5f).OnComplete(() =>
                            {

                            });
                    });
            }
            else
            {
                transform.DOLocalRotate(new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y + 20,
                    transform.localEulerAngles.z), arrowDropRotateTime).SetEase(curve);
                tweener = arrow.DOLocalRotate(new Vector3(arrow.localEulerAngles.x, arrow.localEulerAngles.y,
                                arrow.localEulerAngles.z + 12), arrowDropTime)
                    .OnComplete(() =>
                    {
                        // The finished tween is killed before MoveBack starts and the field is
                        // reused for the return swing.
                        tweener?.Kill();
                        MoveBack();

                        tweener = arrow.DOLocalRotate(new Vector3(arrow.localEulerAngles.x, arrow.localEulerAngles.y,
                            arrow.localEulerAngles.z - 24), arrowDropTime * 0.5f).OnComplete(() =>
                            {

                            });
                    });
            }
        }

        /// <summary>
        /// 开始回收
        /// </summary>
        protected virtual void MoveBack()
        {
            // jointManager.MoveBack only fades the rope and arrow; JointLenghtControll does the
            // actual removal from the next Update on.
            preMoveBack = false;
            moveBack = true;
            jointManager.MoveBack();
        }

        /// <summary>
        /// 向回收点移动之前
        /// </summary>
        private void OnMoveBackTo()
        {
            // Runs every frame while reeling in: it marks each caught fish as returning and gives
            // any fish without a target the arrow's first child to follow.
            for (int i = 0; i < catchedFishList.Count; i++)
            {
                FishBase fish = catchedFishList[i];
                fish.moveBack = true;

                if (fish != null && fish.Target == null)
                {
                    fish.Target = arrow.GetChild(0);
                }
            }
        }


        /// <summary>
        /// 回收完成
        /// </summary>
        private void OnMoveBackFinished()
        {
            // Eaten or destroyed fish are skipped. Each remaining fish is recorded, passed to the
            // hook, priced on three separate currencies and destroyed.
            int allPrice = 0;
            int allPrice2 = 0;
            int allPrice3 = 0;
            int count = 0;

            for (int i = 0; i < catchedFishList.Count; i++)
            {
                if (catchedFishList[i] == null || catchedFishList[i].transform == null || catchedFishList[i].BeDestroyed || catchedFishList[i].BeEat)
                {
                    // Eaten fish are not paid out but still get their delayed self-destroy.
                    if (catchedFishList[i].BeEat)
                    {
                        catchedFishList[i].BeEatDelayDestroySelf();
                    }
                    continue;
                }

                count++;
                FishBase fish = catchedFishList[i];
                SingleTonBase<CatchFishDataManager>.Instance.AddHadCatchedFish(fish);

                this.OnMoveBackFilishedToDelFish(fish);

                allPrice += fish.FishItemData.sellPrice;
                allPrice2 += fish.FishItemData.sellPrice2;
                allPrice3 += fish.FishItemData.sellPrice3;
                fish.DestroySelf();
            }

            // Each total is added to its counter only when positive.
            if (allPrice > 0)
            {
                SingleTonBase<CatchFishDataManager>.Instance.Gold += allPrice;
            }
            if (allPrice2 > 0)
            {
                // 钻石

                SingleTonBase<CatchFishDataManager>.Instance.ZuanNum += allPrice2;
            }

            if (allPrice3 > 0)
            {
                SingleTonBase<CatchFishDataManager>.Instance.FishGold += allPrice3;
            }

            // The catch sound plays once per return, only if at least one fish was paid out.
            if (count > 0)
            {
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(12).sound, 1, false);
            }
        }

        /// <summary>
        /// Hook run for each paid-out fish; the base version only adds energy.
        /// </summary>
        protected virtual void OnMoveBackFilishedToDelFish(FishBase fish)
        {
            AddEnergy(fish);
        }

        private void FixedUpdate()
        {
        }

        /// <summary>
        /// RayHit runs before MoveTo, so each sweep covers the distance moved on the previous
        /// frame. Rope upkeep runs in every phase.
        /// </summary>
        void Update()
        {
            if (moveTo)
            {
                RayHit();
                MoveTo();
            }

            JointCountControll();
            JointLenghtControll();
        }

        /// <summary>
        /// 射线击打
        /// </summary>
        private void RayHit()
        {
            // A physics-callback hit since the last frame skips this sweep once.
            if (boxHit) { boxHit = false; return; }

            if (arrow == null) return;

            // One sweep per fish layer key; each layer lies on its own z plane at -key, so the
            // origin is projected onto that plane.
            foreach (var item in CatchFishScenesController.Instance.FishManager.GetAllLayerAndLayerStateDic())
            {
                // The origin is a point on the arrow's local y axis, offset by the box collider's
                // width, near the tip.
                Vector3 ori = arrow.parent.TransformPoint(arrow.localPosition + new Vector3(0, -bulletArrow.BoxCollider.size.x + 0.05f, 0));

                Vector3 nowPos = new Vector3(ori.x, ori.y, -item.Key);
                // The first frame for a layer only caches a position, because there is no previous
                // point yet.
                if (posCacheDic.ContainsKey(item.Key))
                {
                    float dis = Vector3.Distance(nowPos, posCacheDic[item.Key]);

                    Vector3 dirLen = arrow.TransformDirection(Vector3.down);
                    dirLen *= dis;

                    Ray ray = new Ray(posCacheDic[item.Key], dirLen);
                    Debug.DrawRay(posCacheDic[item.Key], dirLen, Color.yellow);

                    RaycastHit hitInfo;
                    int layerMask = 1 << 12;

                    // The sphere's radius is the collider's height, and the cast length equals the
                    // distance moved since the last frame. Only physics layer 12 is tested.
                    if (Physics.SphereCast(ray, bulletArrow.BoxCollider.size.y, out hitInfo, dis, layerMask))
                    {
                        GameObject obj = hitInfo.collider.gameObject;
                        if (obj.tag == "fish")
                        {
                            rayHit = true;
                            FishBase fish = obj.GetComponent<FishBase>();
                            if (fish != null)
                            {
                                contanctPoint = hitInfo.collider.ClosestPoint(posCacheDic[item.Key]);
                                CatchFishEvent(fish);
                            }
                            else
                            {
                                Debug.LogErrorFormat("鱼：{0}未挂载 FishBase 脚本", obj.name);
                            }
                        }
                    }

                    // The cache is updated after the cast, so the next sweep starts where this one
                    // ended.
                    posCacheDic[item.Key] = nowPos;
                }
                else
                {
                    posCacheDic.Add(item.Key, nowPos);
                }
            }
        }

        /// <summary>
        /// 关节数量控制
        /// </summary>
        private void JointCountControll()
        {
            jointManager.JointCountControll();
        }

        /// <summary>
        /// 关节距离控制
        /// </summary>
        private void JointLenghtControll()
        {
            // While flying or dropping the rope grows; while reeling in, each frame asks
            // JointManager to remove joints.
            float lenght = Vector3.Distance(originPos, arrow.position);
            float distance = 0;
            if (moveTo)
            {
                jointManager.AddJoint();
            }
            else if (preMoveBack)
            {
                jointManager.AddJoint();
            }
            else if (moveBack)
            {
                distance = curLenght - lenght;
                // True means the rope is used up and the bullet has arrived.
                if (jointManager.RemoveJoint(distance, this.attack))
                {
                    curLenght = lenght;
                    moveBack = false;
                    // Order: the Fire callback runs, then fish are paid out, then this object is
                    // destroyed at once so it gets no further Update.
                    BulletMovedBack?.Invoke();
                    this.OnMoveBackFinished();
                    DestroyImmediate(gameObject);
                }
                else
                {
                    DistanceJoint2D jointCmp = arrow.GetComponent<DistanceJoint2D>();
                    // Pulls the arrow toward the joint behind it at a rate of five times deltaTime
                    // per frame.
                    arrow.transform.position = Vector3.Lerp(arrow.transform.position, jointCmp.connectedBody.transform.position, Time.deltaTime * 5);

                    OnMoveBackTo();
                }
            }
        }

        private void OnCollisionEnter(Collision collision)
        {
            // A sweep hit since the last callback suppresses this one once.
            if (rayHit)
            {
                rayHit = false;
                return;
            }

            GameObject collisionObj = collision.gameObject;
            if (collisionObj.tag == "fish")
            {
                Debug.LogError("OnCollisionEnter：" + collisionObj.name);
                FishBase fish = collisionObj.GetComponent<FishBase>();
                if (fish != null)
                {
                    boxHit = true;
                    // The first contact point is where the catch effect is shown.
                    contanctPoint = collision.GetContact(0).point;
                    CatchFishEvent(fish);
                }
                else
                {
                    Debug.LogErrorFormat("鱼：{0}未挂载 FishBase 脚本", collisionObj.name);
                }
            }
        }

        /// <summary>
        /// This handler receives the arrow collider's trigger contacts through bulletArrow.Init in
        /// Fire.
        /// </summary>
        private void OnTriggerEnter(Collider collider)
        {
            if (rayHit)
            {
                rayHit = false;
                return;
            }

            GameObject collisionObj = collider.gameObject;
            if (collisionObj.tag == "fish")
            {
                FishBase fish = collisionObj.GetComponent<FishBase>();
                if (fish != null)
                {
                    boxHit = true;
                    // The contact point is the point on the fish's collider nearest the fish's
                    // centre.
                    contanctPoint = collider.ClosestPoint(fish.transform.position);
                    CatchFishEvent(fish);
                }
                else
                {
                    Debug.LogErrorFormat("鱼：{0}未挂载 FishBase 脚本", collisionObj.name);
                }
            }
        }

        /// <summary>
        /// FishCatched runs first to compute attackTrueCache. OnHitFish then copies it into
        /// _attackCache through CalProperties, so ArmorBreakEffect on a failed catch uses this
        /// hit's attack.
        /// </summary>
        protected virtual void CatchFishEvent(FishBase fish)
        {
            if (!FishCatched(fish))
            {
                OnHitFish(fishDefenseFloating);
                ArmorBreakEffect(fish);
            }
            else
            {
                OnHitFish(fishDefenseFloating);
            }
        }

        protected virtual void ArmorBreakEffect(FishBase fish)
        {
            // Armor break scales with how much of the cap this hit carried. For example, an
            // initial break of 10 with _attackCache 50 of 100 gives 5; negative results are
            // clamped to 0.
            _armorBreak = _initArmorBreak * (_attackCache / FloatingAttack);
            if (_armorBreak < 0)
            {
                _armorBreak = 0;
            }

            fish.BeArmorAttack(_armorBreak);
        }

        protected void OnHitFish(float defense)
        {
            // The expression reduces to defense*attackFactor; CalProperties then lowers attack and
            // possibly speed at once.
            _subAttack += _attack - (_attack - defense * attackFactor);
            CalProperties();
        }

        float attackTrueCache;

        protected bool FishCatched(FishBase fish)
        {
            attack = true;
            // At or below the threshold, attack is scaled by (ratio/threshold)^factor. For
            // example, threshold 0.5, factor 2 and attack 30 of 100 give 30*(0.6)^2 = 10.8.
            attackTrueCache = _attack / FloatingAttack > _attackStartAttenuationPercent ? _attack :
                _attack * Mathf.Pow((_attack / FloatingAttack / _attackStartAttenuationPercent), _attackStartAttenuationFactor);

            // Hit counters are updated for every hit, caught or not.
            SetDoubleHitData(fish);

            fishDefenseFloating = fish.DefenseFloating;

            if (fish.OnDoubleInjuredState)
            {
                // A fish in the double-injured state adds DoubleInjuredValue times the attack; 0.5
                // turns 10.8 into 16.2.
                attackTrueCache += attackTrueCache * fish.DoubleInjuredValue;
            }

            // A catch happens when the fish's floating defense does not exceed the adjusted
            // attack.
            if (fishDefenseFloating <= attackTrueCache)
            {
                catched = true;
                PlayDianEffectOnKill(fish);
                fish.SetLayer(-1);
                fish.FishCatched(WeaponType.WeaponBase);
                fish.moveBack = false;
                fish.ShowCatchedEffect(contanctPoint);

                // A caught fish follows the joint behind the arrow if there is one, otherwise the
                // arrow itself.
                if (arrow.GetComponent<DistanceJoint2D>().connectedBody != null)
                {
                    fish.Target = arrow.GetComponent<DistanceJoint2D>().connectedBody.transform;
                }
                else
                {
                    fish.Target = arrow.transform;
                }

                catchedFishList.Add(fish);
                return true;
            }
            // A failed catch shows the hit effect and pushes the fish along the arrow's direction.
            PlayDianEffectOnAttack(fish);
            fish.BeAttack(arrow.TransformDirection(arrow.localPosition.normalized));
            catched = false;
            return false;
        }

        /// <summary>
        /// fishType 2 sets HitOnDianMu; every other type increments DoubleHitCount.
        /// </summary>
        private static void SetDoubleHitData(FishBase fish)
        {
            if (fish.FishGroupData.fishType != 2)
            {
                SingleTonBase<CatchFishDataManager>.Instance.DoubleHitCount++;
            }
            else
            {
                SingleTonBase<CatchFishDataManager>.Instance.HitOnDianMu = true;
            }
        }

        private void PlayDianEffectOnKill(FishBase fish)
        {
            // Only LifeBuff type 3 plays the lightning run on a catch; the energy loss applies
            // when the run reaches the end of the rope.
            if (fish.LifeBuff == null) return;

            if (fish.LifeBuff.type == 3)
            {
                PlayEffect(fish, () =>
                {
                    fish.SubEnergyOnKill();
                });
            }
        }

        private void PlayDianEffectOnAttack(FishBase fish)
        {
            // Only LifeBuff type 15 plays the lightning run on a non-catching hit.
            if (fish.LifeBuff == null) return;

            if (fish.LifeBuff.type == 15)
            {
                PlayEffect(fish, () =>
                {
                    fish.SubEnergyOnAttack();
                });
            }
        }

        int jointCount;

        private void PlayEffect(FishBase fish, Action callBack)
        {
            // The run starts at the arrow's joint the first time it plays for a fish; the prefab
            // is loaded once per fish and cached.
            fish.PlayDianEffect();

            jointCount = jointManager.transform.childCount;
            if (!curJoint2DDic.ContainsKey(fish))
            {
                curJoint2DDic.Add(fish, arrow.GetComponent<DistanceJoint2D>());
            }
            if (!dianEffectPrefDic.ContainsKey(fish))
            {
                dianEffectPrefDic.Add(fish, Utility.LoadFromResource<GameObject>("Catch_Fish/Effect/shandian_qiu"));
            }
            GameObject dianEffect = Instantiate(dianEffectPrefDic[fish], transform);
            dianEffect.SetActive(true);
            MoveToNextPoint(fish, dianEffect, callBack);
        }

        private void MoveToNextPoint(FishBase fish, GameObject dianEffect, Action callBack)
        {
            // The effect hops joint to joint along connectedBody links at 0.03 s per hop, chained
            // by each tween's completion; a rope of 10 links takes about 0.3 s.
            DistanceJoint2D nextPoint = GetNextJointPoint(fish, curJoint2DDic[fish]);

            if (nextPoint != null)
            {
                // Any running hop tween for this fish is killed first; its key stays, so the else
                // branch stores the new tween.
                if (dianTwDic.ContainsKey(fish))
                {
                    dianTwDic[fish].Kill();
                    dianTwDic[fish] = null;
                }
                if (!dianTwDic.ContainsKey(fish))
                {
                    dianTwDic.Add(fish, dianEffect.transform.DOMove(nextPoint.transform.position, 0.03f).OnComplete(() =>
                    {
                        MoveToNextPoint(fish, dianEffect, callBack);
                    }));
                }
                else
                {
                    dianTwDic[fish] = dianEffect.transform.DOMove(nextPoint.transform.position, 0.03f)
                        .OnComplete(() => MoveToNextPoint(fish, dianEffect, callBack));
                }
            }
            else
            {
                // At the end of the chain the callback runs, the ship plays its animation and the
                // effect object is destroyed.
                callBack?.Invoke();
                CatchFishScenesController.Instance.ShipController.PlayDianJiAnim();
                Destroy(dianEffect.gameObject);
            }
        }

        private DistanceJoint2D GetNextJointPoint(FishBase fish, DistanceJoint2D joint2D)
        {
            // Moves the fish's stored joint one link back and returns it; it returns null when
            // that joint has no connected body.
            if (joint2D.connectedBody != null)
            {
                curJoint2DDic[fish] = joint2D.connectedBody.transform.transform.GetComponent<DistanceJoint2D>();
                return curJoint2DDic[fish];
            }

            return null;
        }

        /// <summary>
        /// 添加能量
        /// </summary>
        /// <param name="fish"></param>
        private void AddEnergy(FishBase fish)
        {
            // Only LifeBuff type 2 gives energy, by its effectValue, with a sound.
            if (fish.LifeBuff == null) return;

            if (fish.LifeBuff.type == 2)
            {
                SingleTonBase<CatchFishDataManager>.Instance.EnergyChange(fish.LifeBuff.effectValue);
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(28).sound, 1, false);
            }
        }
    }
}
