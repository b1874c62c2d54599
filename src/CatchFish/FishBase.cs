/*
 * Drives one fish in the catching scene, and the object can be set up again through Init for a new
 * life. Init resets state, loads the fish's item, refresh and buff data, places it in a random
 * born area and starts a chain of moves in which each arrival picks the next target. Update counts
 * lifetime and, once it runs out, sends the fish to a destruction area; it also ticks buff
 * cooldowns, circle-radius rerolls and the bullet-6 slow, while LateUpdate pulls the fish after a
 * Target transform. Hits enter through BeAttack and props through OnPropDoEffect, and both go
 * through one priority filter built on curBuff. Catching, destroying and being eaten tear down the
 * HUD, blood and emoji objects and report to the owner through the callbacks given to Init.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

namespace CatchFish
{
    public class FishBase : MonoBehaviour
    {
        /// <summary>
        /// Assigned in the inspector. OnEnable hides these systems, PlayDianEffect activates and
        /// plays each one, and DestroyEmoji hides them again.
        /// </summary>
        [SerializeField]
        private ParticleSystem[] psDianEffect;  
        /// <summary>
        /// -1 means no HUD type is shown. HudManage copies the type from fishHud, and DestroyHud
        /// sets it back to -1.
        /// </summary>
        private int _hudTyp = -1;
        protected Transform transHud;
        protected FishHudGrid hudGrid;
        protected Transform transEmoji;
        protected FishEmojiGrid emojiGrid;
        /// <summary>
        /// Keyed by layer index. Each value is the top of the Z band that GetZ uses for Normal
        /// rare-type fish. MoveEndOnFinalPos removes this fish's layer entry, so the next life
        /// works out the band again.
        /// </summary>
        private Dictionary<int, float> zDicCache = new Dictionary<int, float>();
        /// <summary>
        /// -1 marks the value as not yet computed. The first Normal-type GetZ call sets it to one
        /// tenth of that box's Z size, and it then stays fixed for later boxes.
        /// </summary>
        private float crawlZPerLenght = -1;
        private FishMove fishMove;
        private FishLayer fishLayer;

        #region 基础属性
        protected FishGroupData _fishGroup;
        private FishItemData _fishItemData;
        private BuffData _lifeBuff;
        /// <summary>
        /// Half-width of the random multiplier used by DefenseFloating, read from config entry 90
        /// in CompnentInit.
        /// </summary>
        private float defenseFloatingEffect = 0;
        private float _defense;
        private bool _beArmorAttack;
        private bool beCatched = false;
        private bool beDestroyed = false;
        private bool beEat = false;
        /// <summary>
        /// Base speed bounds parsed from config entry 81 in Awake. Init multiplies them by the
        /// item's speedStage to get speedMin and speedMax.
        /// </summary>
        private float fishSpeedMin = 0;
        private float fishSpeedMax = 0;
        private float speedMin;
        private float speedMax;
        BoxCollider boxCollider;
        private Transform target;
        /// <summary>
        /// Set only when Target gets a non-null value, as the fish's position minus the target's
        /// position at that moment. Storing it as a Vector2 drops the Z part.
        /// </summary>
        private Vector2 offset;
        protected bool isGuideFish;

        /// <summary>
        /// Seconds of lifetime before Update starts the leave. Init copies it from the group's
        /// lifeCycle.
        /// </summary>
        private float _destructionTime;
        private FishGroupRefreshData refreshData;
        private Action<FishBase> BeCatchedCallBack;
        private Action<FishBase> BeDestroy;
        private Action<FishBase> MovedOnFinalPos;
        protected FishManager fishManager;
        #endregion
        /// <summary>
        /// Root scale captured in Awake. SetScale divides the child's scale by it to find how far
        /// to stretch the collider.
        /// </summary>
        private Vector3 orginScale;
        private FishBlood fishBlood = null;
        /// <summary>
        /// Collider size as authored, captured in Awake, so that SetScale always scales from the
        /// original and not from a size already scaled.
        /// </summary>
        private Vector3 boxSize;
        /// <summary>
        /// Next index into movingRange for Patrol swimmers. GetCruisePoint wraps it back to 0 when
        /// it passes the end.
        /// </summary>
        private int curCruiseIndex;
        /// <summary>
        /// Last Z chosen for a Normal-type fish. GetZ returns it whenever its layer is already
        /// cached.
        /// </summary>
        private float crawlZCache;
        private BuffData leaveBuffData;
        private BuffData deadBuffData;
        private BuffData electricityBuffData;
        private BuffData discoverBuffData;
        /// <summary>
        /// The buff currently on show. It is set by PlayEmoji and OnPropDoEffect, checked by the
        /// priority filter and cleared when a show or prop effect ends.
        /// </summary>
        private BuffData curBuff;
        private FishEatFish fishEatFish;
        /// <summary>
        /// The reaction component that BeAttackBuffPlay started last. OnAttackBuffEnd finishes it
        /// before a new effect may begin.
        /// </summary>
        private FishSkillBase curBeAttackBuff;
        private bool moveWithBullet;
        private Transform bulletTrans;
        private Vector3 offsetPos;
        private float coolTimeCache;
        /// <summary>
        /// Seconds counted by Update toward _destructionTime. It is reset by Init and again when
        /// the leave starts.
        /// </summary>
        private float lifeTime;
        private bool isDianMu;
        /// <summary>
        /// Set once the leave has started. It stops Update from counting lifetime and from
        /// triggering the leave again within this life.
        /// </summary>
        private bool isLeaving;
        /// <summary>
        /// HUD type passed to ShowHud for Evolute fish that the current compose needs.
        /// </summary>
        private const int TargetHudType = 3;
        public Transform TransHud { get => transHud; }
        public Transform TransEmoji { get => transEmoji; }
        public FishGroupData FishGroupData { get => _fishGroup; }
        public FishItemData FishItemData { get => _fishItemData; }
        public BuffData LifeBuff { get => _lifeBuff; }
        public float DefenseFloating
        {
            get
            {
                // Random.Range for floats includes both ends. With an effect of 0.2 and a defense
                // of 100, each read returns a value from 80 to 120, and every read rolls again.
                float floatingFactor = UnityEngine.Random.Range(1 - defenseFloatingEffect, 1 + defenseFloatingEffect);
                return _defense * floatingFactor;
            }
        }
        public bool BeenArmorAttack { get => _beArmorAttack; }
        public int HudType
        {
            get { return _hudTyp; }
        }
        public bool BeCatched { get => beCatched; }
        public bool BeDestroyed { get => beDestroyed; }
        public bool BeEat { get => beEat; }
        public Transform Target
        {
            get
            {
                return target;
            }

            // Setting null clears the target but keeps the old offset. LateUpdate stops following
            // because it checks for null.
            set
            {
                if (value)
                {
                    offset = transform.position - value.position;
                }
                target = value;
            }
        }

        /// <summary>
        /// Disabled here so that Update and LateUpdate stay idle until Init enables the component.
        /// Awake needs a FishMove and a BoxCollider on the same object, and config entry 81 must
        /// hold at least two comma-separated floats, or the parse and indexing throw.
        /// </summary>
        protected virtual void Awake()
        {
            enabled = false;
            fishMove = GetComponent<FishMove>();
            fishMove.isCatchScene = true;
            // Same value as the stopDistance field, which RestoreFishStopDistance and ReInitData
            // bring back.
            fishMove.StopDistance = 0.3f;

            fishLayer = gameObject.GetComponent<FishLayer>();
            if (fishLayer == null)
            {
                fishLayer = gameObject.AddComponent<FishLayer>();
            }
            string configure = ConfigueDataManager.Instance.GetConfigueData(81).configure;
            string[] configs = configure.Split(',');
            fishSpeedMin = float.Parse(configs[0], System.Globalization.CultureInfo.InvariantCulture);
            fishSpeedMax = float.Parse(configs[1], System.Globalization.CultureInfo.InvariantCulture);

            orginScale = transform.localScale;

            boxCollider = GetComponent<BoxCollider>();
            boxSize= boxCollider.size;
        }

        public bool IsGuideFish => isGuideFish;

        public void SetGuideFish(bool isGuideFish)
        {
            this.isGuideFish = isGuideFish;
        }

        public void StopMove()
        {
            fishMove.StopMove();
        }
        public void ReMove()
        {
            fishMove.ReMove();
        }
        /// <summary>
        /// The order of steps matters. CompnentInit must run before BloodInit because the blood
        /// object is parented under transEmoji. ReInitData nulls the callbacks, so it must run
        /// before they are assigned below. _fishItemData must be loaded before the swim, buff, HUD
        /// and refresh setup. refreshData must exist before GetBornPos. Move comes last so that the
        /// fish starts from its born point.
        /// </summary>
        public void Init(FishManager fishManager, FishGroupData fishGroup, Action<FishBase> beCatched, Action<FishBase> beDestroy, Action<FishBase> movedOnFinalPos)
        {
            this.fishManager = fishManager;
            enabled = true;
            CompnentInit();
            ReInitData();
            lifeTime = 0;
            leaveBuffData = null;
            // Emptied because BuffDataInit appends to this list on every Init.
            myBeAttackBuffList.Clear();
            moveWithBullet = false;
            showTime = false;
            isLeaving = false;
            affectedByYuEr = false;
            _fishGroup = fishGroup;
            _destructionTime = fishGroup.lifeCycle;

            BeCatchedCallBack = beCatched;
            BeDestroy = beDestroy;
            MovedOnFinalPos = movedOnFinalPos;
            if (_fishGroup.fishType == (int)FishType.Electric)
            {
                isDianMu = true;
            }
            _fishItemData = FishItemDataManager.Instance.GetFishByID(fishGroup.fishId);
            _defense = _fishItemData.defense;
            speedMin = fishSpeedMin * _fishItemData.speedStage;
            speedMax = fishSpeedMax * _fishItemData.speedStage;
            SetSwimingData();
            BuffDataInit();
            HudManage();
            refreshData = GetFreshData();
            transform.position = GetBornPos();
            gameObject.SetActive(true);
            BloodInit();
            Move();
        }

        /// <summary>
        /// The blood bar is instantiated once per fish under transEmoji and lowered by 0.5 units.
        /// On later calls the same bar is only reinitialised.
        /// </summary>
        private void BloodInit()
        {
            if (fishBlood == null)
            {
                GameObject go = GameObject.Instantiate<GameObject>(Utility.LoadFromResource<GameObject>("Catch_Fish/FishPref/FishBlood"), transEmoji);
                go.name = gameObject.name + "_" + go.name;
                fishBlood = go.GetComponent<FishBlood>();
                fishBlood.transform.localPosition = new Vector3(fishBlood.transform.localPosition.x, fishBlood.transform.localPosition.y - 0.5f, fishBlood.transform.localPosition.z);
                go.SetActive(true);
                emojiGrid.SetParent(fishManager.fishHudGrid);
            }
            fishBlood.Init();
        }


        protected virtual void Move()
        {
            MoveTo();
        }

        private void SetSwimingData()
        {
            // Swim type 2 makes FishMove circle as it travels. Its radius comes from turnRange and
            // is rerolled by CircleMoveFishSwimManage.
            if (_fishItemData.swinmmType == 2)
            {
                fishMove.IsCircleMove = true;
                SetCircleRangeData();
                fishMove.CircleSpeed = _fishItemData.turnSpeed;
            }
        }

        /// <summary>
        /// Example: item scale 1.5 and a roll of 0.8 give a child scale of 1.2. With an original
        /// root scale of (1,1,1), the collider becomes 1.2 times the authored boxSize on each axis.
        /// When the item scale is 0, the whole step is skipped and the collider keeps its current
        /// size.
        /// </summary>
        public void SetScale(float fishMinScale,float fishMaxScale)
        {
            if (_fishItemData.scale!=0)
            {
                transform.GetChild(0).localScale = new Vector3(_fishItemData.scale, _fishItemData.scale, _fishItemData.scale);
                float scale = UnityEngine.Random.Range(fishMinScale, fishMaxScale);
                transform.GetChild(0).localScale = new Vector3(transform.GetChild(0).localScale.x * scale, transform.GetChild(0).localScale.y * scale, transform.GetChild(0).localScale.z * scale);
                float x = transform.GetChild(0).localScale.x / orginScale.x;
                float y = transform.GetChild(0).localScale.y / orginScale.y;
                float z = transform.GetChild(0).localScale.z / orginScale.z;
                boxCollider.size = new Vector3(boxSize.x * x, boxSize.y * y, boxSize.z * z);
                boxCollider.isTrigger = true;
            }
        }

        /// <summary>
        /// A null transHud marks the first setup, so the config read, the child lookups and the
        /// AddComponent calls run once per instance. If SetHudAndEmojiGrid runs before the first
        /// Init, this block is skipped and defenseFloatingEffect stays at 0.
        /// </summary>
        private void CompnentInit()
        {
            if (transHud == null)
            {
                string str = DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(90).configure;
                defenseFloatingEffect = float.Parse(str, System.Globalization.CultureInfo.InvariantCulture);
                // The prefab must have children named "hud" and "emoji", or the AddComponent calls
                // below throw.
                transHud = transform.Find("hud");
                hudGrid = transHud.gameObject.AddComponent<FishHudGrid>();
                hudGrid.name = gameObject.name + "hud";
                hudGrid.Init(transform);

                transEmoji = transform.Find("emoji");
                emojiGrid = transEmoji.gameObject.AddComponent<FishEmojiGrid>();
                emojiGrid.Init(transform);
            }
        }
        /// <summary>
        /// Points the HUD and emoji anchors at the transforms passed in. It reuses a grid component
        /// already on them and only adds and initialises one when none is there.
        /// </summary>
        public void SetHudAndEmojiGrid(Transform hud, Transform emoji)
        {
            transHud = hud;
            FishHudGrid hudgrid = transHud.gameObject.GetComponent<FishHudGrid>();
            if (hudgrid == null)
            {
                hudGrid = transHud.gameObject.AddComponent<FishHudGrid>();
                hudGrid.name = gameObject.name + "hud";
                hudGrid.Init(transform);
            }
            else
            {
                hudGrid = hudgrid;
            }

            transEmoji = emoji;
            FishEmojiGrid emojiGrid1 = transEmoji.gameObject.GetComponent<FishEmojiGrid>();
            if (emojiGrid1 == null)
            {
                emojiGrid = transEmoji.gameObject.AddComponent<FishEmojiGrid>();
                emojiGrid.Init(transform);
            }
            else
            {
                emojiGrid = emojiGrid1;
            }
            
        }

        public void SetLayer(int layer)
        {
            fishLayer.SetLayer(layer);
        }

        public int GetLayer()
        {
            return fishLayer.Layer;
        }
        private FishGroupRefreshData GetFreshData()
        {
            return FishRefreshDataManager.Instance.GetFishRefreshData(_fishItemData.refresh);
        }
        /// <summary>
        /// Random.Range with ints excludes the upper bound, so the index always lands inside born.
        /// An empty born array still makes the indexing throw.
        /// </summary>
        private Vector3 GetBornPos()
        {
            int index = UnityEngine.Random.Range(0, refreshData.born.Length);
            return GetPoint(fishManager.areas[refreshData.born[index]]);
        }

        /// <summary>
        /// Speed is rolled again for every leg unless a buff show is running, so the fish varies
        /// its pace between waypoints. Passing MoveEndToNextPos as the arrival callback makes each
        /// arrival call MoveTo again, which keeps the fish swimming until another callback replaces
        /// it.
        /// </summary>
        public virtual void MoveTo()
        {
            if (CatchFishScenesController.Instance.FishManager.OnFishGuide)
            {
                StopMove();
            }
            if (!showTime)
            {
                fishMove.Speed = UnityEngine.Random.Range(speedMin, speedMax);
            }
            MoveTo(GetNextTargetPos(), MoveEndToNextPos);
        }

        public void MoveTo(Action moveEnd)
        {
            MoveTo(GetNextTargetPos(), moveEnd);
        }

        public void MoveTo(Vector3 target, Action moveEnd)
        {
            fishMove.MoveTo(target, moveEnd);
        }

        private void MoveEndToNextPos()
        {
            MoveTo();

        }
        /// <summary>
        /// While a YuEr effect is active, targets come from its box instead of the normal move
        /// areas. If that box is null, the result stays at the world origin.
        /// </summary>
        private Vector3 GetNextTargetPos()
        {
            Vector3 tarPos = Vector3.zero;
            if (!affectedByYuEr)
            {
                tarPos = GetPointByMoveType();
            }
            else if (moveAreaWithYuEr != null)
            {
                tarPos = GetPoint(moveAreaWithYuEr);
            }
            return tarPos;
        }

        private Vector3 GetPointByMoveType()
        {
            // Line and Round swimmers only use the first movingRange area. Patrol swimmers walk
            // through all of them in turn.
            if (_fishItemData.swinmmType == (int)SwimAnimMode.Line || _fishItemData.swinmmType == (int)SwimAnimMode.Round)
            { 
                return GetPoint(fishManager.fishMoveAreas[_fishItemData.movingRange[0]]);
            }
            else if (_fishItemData.swinmmType == (int)SwimAnimMode.Patrol)
            {
                return GetCruisePoint();
            }
            else
            {
                Debug.LogError("获取巡游点出错，_fishItemData.swinmmType ："+ _fishItemData.swinmmType);
                return Vector3.zero;
            }
        }
        private Vector3 GetCruisePoint()
        {
            Vector3 tarPos = Vector3.zero;
            int len = _fishItemData.movingRange.Length;
            // Example: with a movingRange length of 3, successive calls use areas 0, 1, 2, 0, 1
            // and so on.
            if (curCruiseIndex > len - 1)
            {
                curCruiseIndex = 0;
            }
            tarPos = GetPoint(fishManager.fishMoveAreas[_fishItemData.movingRange[curCruiseIndex]]);
            curCruiseIndex += 1;
            return tarPos;
        }
        /// <summary>
        /// Ends the swim loop by giving FishMove MoveEndOnFinalPos as the arrival callback instead
        /// of MoveEndToNextPos.
        /// </summary>
        public void MoveToDestructionPos()
        {
            fishMove.MoveTo(GetDestructionPos(), MoveEndOnFinalPos);
        }

        private Vector3 GetDestructionPos()
        {
            int index = UnityEngine.Random.Range(0, refreshData.destruction.Length);
            return GetPoint(fishManager.areas[refreshData.destruction[index]]);
        }

        /// <summary>
        /// Clearing leaveBuffData stops ContinueLeaveBuff from sending the fish out again. The
        /// MovedOnFinalPos callback then lets the owner take the fish back.
        /// </summary>
        protected void MoveEndOnFinalPos()
        {
            if (zDicCache.ContainsKey(GetLayer()))
            {
                zDicCache.Remove(GetLayer());
            }
            if (leaveBuffData != null)
            {
                leaveBuffData = null;
            }
            if (MovedOnFinalPos != null)
            {
                MovedOnFinalPos(this);
            }
        }

        /// <summary>
        /// Builds a point in the box's local space: X is random within half the box width, Y is the
        /// layer index and Z comes from GetZ. TransformPoint then moves it into world space.
        /// Example: a size.x of 10 gives a local X between -5 and 5. The box's center offset is not
        /// added.
        /// </summary>
        private Vector3 GetPoint(BoxCollider box)
        {
            Vector3 point = Vector3.zero;

            float halfLengh = (box.size.x) / 2;
            point.x = UnityEngine.Random.Range(-halfLengh, halfLengh);
            point.z = GetZ(box);
            point.y = GetLayer();
            point = box.transform.TransformPoint(point);
            return point;
        }

        /// <summary>
        /// Non-Normal fish get a Z anywhere in the box depth. Normal fish get a band that slides
        /// down with the layer. Example: size.z of 10 and layer 2 give a band height of 1 and a top
        /// of 5 - 1*2/5 = 4.6, so Z falls in [3.6, 4.6]. Later calls on the same cached layer
        /// return crawlZCache.
        /// </summary>
        private float GetZ(BoxCollider box)
        {
            float zValue = 0;
            if (FishItemData.type != (int)FishRareType.Normal)
            {
                float halfLengh = box.size.z / 2;
                zValue = UnityEngine.Random.Range(-halfLengh, halfLengh);
            }
            else
            {
                float boxZMax = box.size.z / 2;
                if (crawlZPerLenght == -1)
                {
                    crawlZPerLenght = box.size.z / 10;
                }
                if (!zDicCache.ContainsKey(GetLayer()))
                {
                    zDicCache.Add(GetLayer(), boxZMax - crawlZPerLenght * GetLayer() / 5);
                    zValue = UnityEngine.Random.Range(zDicCache[GetLayer()] - crawlZPerLenght, zDicCache[GetLayer()]);
                    crawlZCache = zValue;
                }
                else
                {
                    return crawlZCache;
                }

            }
            return zValue;
        }

        /// <summary>
        /// Each hit shows the blood bar, plays the item's hit sound and may start a reaction buff.
        /// It then nudges the fish along the hit direction, and that nudge resumes swimming when it
        /// finishes.
        /// </summary>
        public void BeAttack(Vector3 attackDir)
        {
            fishBlood.ShowBlood();
            SingleTonBase<AudioController>.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(_fishItemData.soundHit).sound);
            BeAttackBuffPlay();
            BeAttackPosOffsetEffect(attackDir);
        }

        /// <summary>
        /// Both energy methods pass the life buff's effectValue, so they need an item with a
        /// nonzero skillType; otherwise _lifeBuff is null.
        /// </summary>
        public void SubEnergyOnKill()
        {
            SingleTonBase<CatchFishDataManager>.Instance.EnergyChange(_lifeBuff.effectValue);
        }
        public void SubEnergyOnAttack()
        {
            SingleTonBase<CatchFishDataManager>.Instance.EnergyChange(_lifeBuff.effectValue);
        }

        public void PlayDianEffect()
        {
            if (psDianEffect!=null)
            {
                for (int i = 0; i < psDianEffect.Length; i++)
                {
                    psDianEffect[i].gameObject.SetActive(true);
                    psDianEffect[i].Play();
                }
            }
            
            
        }

        private void BeAttackPosOffsetEffect(Vector3 arrowDirectt)
        {
            // The fish is pushed 0.10 to 0.15 units along the direction over 0.05 s. The
            // completion callback restarts the swim so that the nudge does not leave the fish
            // idle.
            float offsetLen = UnityEngine.Random.Range(0.1f, 0.15f);
            transform.DOMove(this.transform.position + arrowDirectt * offsetLen, 0.05f).OnComplete(() =>
            {
                if (leaveBuffData == null && !showTime)//在离开时，不再执行下面逻辑
                {
                    if (_fishGroup.fishType != (int)FishType.Electric)//电母鱼一直等鱼饵
                    {
                        MoveTo();
                    }
                }
            });
        }

        #region Buff效果逻辑在这
        /// <summary>
        /// Every buff definition, loaded once per instance and sorted by ascending priority number.
        /// It is used to seed and tick the cooldown table.
        /// </summary>
        private List<BuffData> allBuffDatas = new List<BuffData>();
        private List<BuffData> myBeAttackBuffList = new List<BuffData>();
        /// <summary>
        /// Remaining cooldown seconds per buff id. PlayEmoji sets an entry to the buff's cd, and a
        /// value of 0 or less means the buff is ready.
        /// </summary>
        private Dictionary<int, float> buffCoolTimeDic = new Dictionary<int, float>();

        /// <summary>
        /// Zeroes every cooldown so a reused fish starts fresh. The item's life buff joins the
        /// reaction list only when it is one of the four hit-reaction types, and an EatFish life
        /// buff gets its component instead. The Leave buff is always appended. The list is then
        /// sorted so that the smallest priority number is tried first on each hit.
        /// </summary>
        private void BuffDataInit()
        {
            if (allBuffDatas.Count <= 0)
            {
                allBuffDatas.AddRange(BuffDataManager.Instance.GetBuffDatas());
                allBuffDatas.Sort((BuffData a, BuffData b) =>
                {
                    return a.priority.CompareTo(b.priority);
                });
            }
            for (int i = 0; i < allBuffDatas.Count; i++)
            {
                if (buffCoolTimeDic.ContainsKey(allBuffDatas[i].id))
                {
                    buffCoolTimeDic[allBuffDatas[i].id] = 0;
                }
                else
                {
                    buffCoolTimeDic.Add(allBuffDatas[i].id, 0);
                }
            }

            _lifeBuff = null;
            if (_fishItemData.skillType != 0)
            {
                _lifeBuff = BuffDataManager.Instance.GetBuffData(_fishItemData.skillType);
                if (_lifeBuff.type == (int)FishState.Angry || _lifeBuff.type == (int)FishState.Confusion || _lifeBuff.type == (int)FishState.RunAway ||
                    _lifeBuff.type == (int)FishState.PenMo)
                {
                    myBeAttackBuffList.Add(_lifeBuff);
                }
                if (_lifeBuff.type == (int)FishState.EatFish)
                {
                    fishEatFish = GetComponent<FishEatFish>();
                    if (fishEatFish == null)
                    {
                        fishEatFish = gameObject.AddComponent<FishEatFish>();
                    }
                    fishEatFish.Init(this, BuffShowTimeExit);
                }
            }
            // The Leave buff's type has no case in BeAttackBuffPlay, so when it triggers on a hit
            // it only plays its emoji and takes part in cooldown and priority.
            myBeAttackBuffList.Add(BuffDataManager.Instance.GetBuffDataByType((int)FishState.Leave));
            myBeAttackBuffList.Sort((BuffData a, BuffData b) =>
            {
                return a.priority.CompareTo(b.priority);
            });
        }

        /// <summary>
        /// Walks the reaction buffs in priority order and stops at the first one that passes
        /// cooldown, chance and priority. At most one reaction starts per hit. PlayEmoji runs
        /// first, which sets curBuff and starts that buff's cooldown before the component takes
        /// over.
        /// </summary>
        private void BeAttackBuffPlay()
        {
            for (int i = 0; i < myBeAttackBuffList.Count; i++)
            {
                BuffData buffData = myBeAttackBuffList[i];
                if (StageTriggered(buffData))
                {
                    PlayEmoji(buffData);
                    switch (buffData.type)
                    {
                        case (int)FishState.Angry:
                            FishSkillBase fishState = GetComponent<FishAngry>();
                            if (fishState == null)
                            {
                                fishState = gameObject.AddComponent<FishAngry>();
                            }
                            // Each reaction component is reused if it is already on the object. It
                            // gets BuffShowTimeExit as its end callback, so the fish resumes
                            // leaving or swimming when the reaction finishes.
                            fishState.Init(this, BuffShowTimeExit);
                            curBeAttackBuff = fishState;
                            break;
                        case (int)FishState.Confusion:
                            fishState = GetComponent<FishConfusion>();
                            if (fishState == null)
                            {
                                fishState = gameObject.AddComponent<FishConfusion>();
                            }
                            fishState.Init(this, BuffShowTimeExit);
                            curBeAttackBuff = fishState;
                            break;
                        case (int)FishState.RunAway:
                            fishState = GetComponent<FishRunAway>();
                            if (fishState == null)
                            {
                                fishState = gameObject.AddComponent<FishRunAway>();
                            }
                            fishState.Init(this, BuffShowTimeExit);
                            curBeAttackBuff = fishState;
                            break;
                        case (int)FishState.PenMo:
                            fishState = GetComponent<FishPenMo>();
                            if (fishState == null)
                            {
                                fishState = gameObject.AddComponent<FishPenMo>();
                            }
                            fishState.Init(this, BuffShowTimeExit);
                            curBeAttackBuff = fishState;
                            break;
                    }
                    break;
                }
            }
        }

        private void OnAttackBuffEnd()
        {
            if (curBeAttackBuff != null)
            {
                curBeAttackBuff.SkillFinished();
            }
        }

        /// <summary>
        /// The first call records the offset from the arrow. Later calls keep the fish at that same
        /// offset. The flag is cleared only by Init.
        /// </summary>
        public void MoveWithBullet(Transform arrow)
        {
            if (!moveWithBullet)
            {
                offsetPos = arrow.position - transform.position;
                moveWithBullet = true;
            }
            transform.position = arrow.position + offsetPos;
        }

        /// <summary>
        /// Multiplies the current speed, which includes the random per-leg roll. Example: a speed
        /// of 3 with a factor of 0.5 gives 1.5.
        /// </summary>
        public void SetFishMoveSpeed(float speedFactor)
        {
            fishMove.Speed = fishMove.Speed * speedFactor;
        }

        public void RestoreFishMoveSpeed()
        {
            // Sets speed to speedStage itself and not to a new roll between speedMin and speedMax.
            // The next MoveTo outside a show rolls again.
            fishMove.Speed = _fishItemData.speedStage;
        }

        /// <summary>
        /// The leave emoji plays only when the group has a positive lifeCycle, but the fish heads
        /// to a destruction area either way.
        /// </summary>
        private void LeaveBuffPlay()
        {
            if (_fishGroup.lifeCycle > 0)
            {
                if (leaveBuffData == null)
                {
                    leaveBuffData = BuffDataManager.Instance.GetBuffData(13);
                }
                PlayEmoji(leaveBuffData);
            }
            MoveToDestructionPos();
        }

        /// <summary>
        /// Called after a buff show ends. If a leave was already under way, it resumes heading to
        /// the exit and returns true, so BuffShowTimeExit does not restart normal swimming.
        /// </summary>
        private bool ContinueLeaveBuff()
        {
            if (leaveBuffData != null)
            {
                PlayEmoji(leaveBuffData);
                MoveToDestructionPos();
                return true;
            }
            return false;
        }

        private void DeadBuffPlay()
        {
            if (deadBuffData == null)
            {
                deadBuffData = BuffDataManager.Instance.GetBuffData(30);
            }
            PlayEmoji(deadBuffData);
        }

        private bool StageTriggered(BuffData buff)
        {
            // Any cooldown above zero blocks the buff outright before the chance roll.
            if (buffCoolTimeDic[buff.id] > 0)
            {
                return false;
            }
            // The int Random.Range returns 0 to 99. With a skillProbability of 30, values 0 to 29
            // pass, which gives a 30% chance. The filter runs with allowEqual false, so a buff
            // with the same priority number as the current one may replace it.
            if (UnityEngine.Random.Range(0, 100) < buff.skillProbability)
            {
                return BuffCanPlay_PriorityFilter(buff, false);
            }
            return false;
        }

        public void BuffShowTime()
        {
            showTime = true;
        }
        /// <summary>
        /// Handed to reaction and eat components as their end callback. Speed is set back to
        /// speedStage, the show state and current buffs are cleared, and the emoji is hidden before
        /// the fish resumes leaving or swimming.
        /// </summary>
        public void BuffShowTimeExit()
        {
            fishMove.Speed = _fishItemData.speedStage;
            showTime = false;
            curBuff = null;
            curBeAttackBuff = null;
            if (fishEmoji != null)
            {
                fishEmoji.HideEmoji();
            }
            if (!ContinueLeaveBuff())
            {
                MoveTo();
            }

        }

        /// <summary>
        /// Values can drop slightly below zero on the last tick. StageTriggered treats anything at
        /// or below zero as ready.
        /// </summary>
        private void BuffCoolTimeUpdate()
        {
            for (int i = 0; i < allBuffDatas.Count; i++)
            {
                if (buffCoolTimeDic.ContainsKey(allBuffDatas[i].id) && buffCoolTimeDic[allBuffDatas[i].id] > 0)
                {
                    buffCoolTimeDic[allBuffDatas[i].id] -= Time.deltaTime;
                }
            }
        }

        /// <summary>
        /// Returns -1 for an id that is not in the table, which a real cooldown never reaches.
        /// </summary>
        public float GetCoolTime(int buffId)
        {
            if (buffCoolTimeDic.ContainsKey(buffId))
            {
                return buffCoolTimeDic[buffId];
            }
            return -1;
        }

        /// <summary>
        /// Makes the buff ready at once. An id that is not in the table is ignored.
        /// </summary>
        public void ReSetCoolTime(int buffId)
        {
            if (buffCoolTimeDic.ContainsKey(buffId))
            {
                buffCoolTimeDic[buffId] = 0;
            }
        }

        public Vector3 GetFihWorldPosInPlane()
        {
            return new Vector3(this.transform.position.x, this.transform.position.y, 0);
        }

        private float stopDistance = 0.3f;
        public void SetFishStopDistance(float distance)
        {
            fishMove.StopDistance = distance;
        }

        public void RestoreFishStopDistance()
        {
            fishMove.StopDistance = stopDistance;
        }

        public Animator GetFishAnimator()
        {
            return fishMove.Anim;
        }
        public void SetAnimSpeed(float speed = 2f)//鱼饵动画加速比例
        {
            fishMove.AniSpeed = speed;
        }
        public void RestoreAnimSpeed()
        {
            fishMove.AniSpeed = 1;
        }
        /// <summary>
        /// A buff whose icon is 0 does nothing at all: it does not become curBuff and starts no
        /// cooldown. The emoji object is created lazily once and parented under transEmoji. The
        /// indexer assignment adds a cooldown entry if the id is missing.
        /// </summary>
        public void PlayEmoji(BuffData buff)
        {
            if (beCatched && buff.type != 12)//被捕获后，只有高级道具免疫技能可以执行
            {
                return;
            }
            if (buff.icon == 0)
            {
                return;
            }
            curBuff = buff;
            buffCoolTimeDic[buff.id] = buff.cd;
            if (fishEmoji == null)
            {
                GameObject go = GameObject.Instantiate<GameObject>(Utility.LoadFromResource<GameObject>("Catch_Fish/FishPref/FishEmoji"), transEmoji);
                go.SetActive(true);
                go.name = gameObject.name + "_" + go.name;
                fishEmoji = go.GetComponent<FishEmoji>();
                fishEmoji.Init(transEmoji);
                emojiGrid.SetParent(fishManager.fishEmojiGrid);
            }
            fishEmoji.PlayEmoji(buff);
        }

        private void DestroyEmoji()
        {
            // The Dian particle systems are only hidden here when an emoji object exists.
            if (fishEmoji != null)
            {
                fishEmoji.DestroySelf();
                if(psDianEffect!=null)
                {
                    for (int i = 0; i < psDianEffect.Length; i++)
                    {
                        psDianEffect[i].gameObject.SetActive(false);
                    }
                }      
            }
        }
        /// <summary>
        /// The effect is instantiated once as a child of the fish. Each call moves it to the world
        /// position passed in and plays it again.
        /// </summary>
        public void ShowCatchedEffect(Vector3 co)//显示被子弹打中特效
        {
            if(catchedEffect== null)
            {
                GameObject go = Utility.LoadFromResource<GameObject>("Catch_Fish/Effect/mingzhong");
                catchedEffect = GameObject.Instantiate(go, transform);
            }
            catchedEffect.transform.position = co;
            catchedEffect.SetActive(true);
            catchedEffect.GetComponent<ParticleSystem>().Play();
        }
        /// <summary>
        /// Of all the fish types, only Evolute fish that the current compose needs get the target
        /// HUD. The HUD type is read back whenever a HUD object exists.
        /// </summary>
        private void HudManage()
        {
            switch (_fishGroup.fishType)
            {
                case (int)FishType.Evolute:
                    if (CatchFishScenesController.Instance.IsComposeNeedFish(FishItemData.id))
                    {
                        ShowHud(TargetHudType);
                    }
                    break;
                case (int)FishType.Boss:
                    break;
                case (int)FishType.Big:
                    
                    break;
                case (int)FishType.Normal:
                    break;
                case (int)FishType.Electric:
                    break;
                case (int)FishType.KingCrab:
                    break;
                
            }
            if(fishHud!=null)
            {
                _hudTyp = fishHud.GetFishHudType();
            }

        }

        /// <summary>
        /// The HUD object is created lazily once under transHud. After that, only its shown type
        /// changes.
        /// </summary>
        private void ShowHud(int hudType)
        {
            if (fishHud == null)
            {
                GameObject go = GameObject.Instantiate<GameObject>(Utility.LoadFromResource<GameObject>("Catch_Fish/FishPref/FishHud"), transHud);
                go.name = gameObject.name + "_" + go.name;
                fishHud = go.GetComponent<FishHud>();
                fishHud.Init(transHud);
                go.SetActive(true);
                hudGrid.SetParent(fishManager.fishHudGrid);
            }
            fishHud.ShowHud(hudType);
        }

        /// <summary>
        /// When this group is still marked new, it is marked old and the manager removes every
        /// new-fish HUD for the group.
        /// </summary>
        public void RemoveNewFishHudLacolData()
        {
            if (CatchFishScenesController.Instance.NewFishHudManager.IsNewFish(_fishGroup.id))
            {
                CatchFishScenesController.Instance.NewFishHudManager.NewFishToOld(_fishGroup.id);
                fishManager.DestroyAllNewFishHud(_fishGroup.id);
            }
        }
        /// <summary>
        /// When this Evolute fish is no longer needed by a compose, the manager drops every target
        /// HUD for its group.
        /// </summary>
        public virtual void RemoveAllOtherTargetFishHud()
        {
            if (_fishGroup.fishType == (int)FishType.Evolute && !CatchFishScenesController.Instance.IsComposeNeedFish(FishItemData.id))
            {
                fishManager.DestroyAllTargetFishHud(_fishGroup.id);
            }
        }

        public void DestroyHud()
        {         
            if (fishHud != null)
            {
                _hudTyp = -1;
                fishHud.DestroySelf();              
            }
        }
        public void DestroyBlood()
        {
            if (fishBlood != null)
            {
                fishBlood.DestroySelf();
            }
        }
        #endregion
        #region 效果
        /// <summary>
        /// Lowers current defense and shows the rest as a fraction of the item's base. Example: a
        /// base of 200 with an armorBreak of 50 leaves 150, so the bar shows 0.75.
        /// </summary>
        public void BeArmorAttack(float armorBreak)
        {
            _defense -= armorBreak;
            fishBlood.ChangeBlood(_defense / FishItemData.defense);
        }

        private float _subDefenceCache;
        /// <summary>
        /// Adds a fraction of current defense and remembers the amount. Example: a defense of 100
        /// with a factor of -0.2 caches -20 and leaves 80, and RestorDefence brings it back to 100.
        /// A second call overwrites the cache, so a restore undoes only the latest change.
        /// </summary>
        public void SubDefence(float factor)
        {
            _subDefenceCache = _defense * factor;
            _defense += _subDefenceCache;
        }
        public void RestorDefence()
        {
            _defense -= _subDefenceCache;
        }
        private bool onDoubleInjuredState = false;
        public bool OnDoubleInjuredState
        {
            get
            {
                return onDoubleInjuredState;
            }
        }
        private float _doubleInjuredValue;
        public float DoubleInjuredValue
        {
            get
            {
                return _doubleInjuredValue;
            }
        }
        public void SetDoubleInjured(float doubleInjuredValue)
        {
            onDoubleInjuredState = true;
            _doubleInjuredValue = doubleInjuredValue;
        }

        /// <summary>
        /// Only the flag is cleared. DoubleInjuredValue keeps its last value until the next
        /// SetDoubleInjured.
        /// </summary>
        public void RestorDoubleInjured()
        {
            onDoubleInjuredState = false;
        }
        #endregion

        #region 死亡与销毁
        /// <summary>
        /// The collider is turned off at once so the fish takes no further hits. beCatched is set
        /// before DeadBuffPlay, so PlayEmoji's catch guard applies to the dead emoji. Any prop or
        /// reaction effect still running is finished last.
        /// </summary>
        public virtual void FishCatched(WeaponType type = WeaponType.WeaponBase)
        {
            if(type == WeaponType.WeaponBase)
            {
                SingleTonBase<AudioController>.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(_fishItemData.soundDeath).sound);
            }
            beCatched = true;
            boxCollider.enabled = false;
            DeadBuffPlay();
            fishMove.StopMove();
            if (BeCatchedCallBack != null)
            {
                BeCatchedCallBack(this);
            }
            RemoveNewFishHudLacolData();
            DestroyHud();
            DestroyBlood();

            OnPropEffectEnd();
            OnAttackBuffEnd();
        }
        private void OnEnable()
        {
            if (psDianEffect != null)
            {
                for (int i = 0; i < psDianEffect.Length; i++)
                {
                    psDianEffect[i].gameObject.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Disabling only hides the HUD, emoji and blood objects. They stay alive for reuse.
        /// </summary>
        private void OnDisable()
        {
            if (fishHud != null)
            {
                fishHud.HideHud();
            }
            if(fishEmoji!=null)
            {
                fishEmoji.HideEmoji();
            }
            if(fishBlood!=null)
            {
                fishBlood.HideBlood();
            }
        }
        /// <summary>
        /// Notifies FishBeEaten listeners and drops target HUDs, then destroys the HUD, blood and
        /// emoji objects. Only after that is the fish marked destroyed and handed to the BeDestroy
        /// callback.
        /// </summary>
        public virtual void DestroySelf()
        {
            CatchFishScenesController.Instance.FishManager.FishBeEaten?.Invoke(this);
            RemoveAllOtherTargetFishHud();
            Clear();
            beDestroyed = true;
            if (BeDestroy != null)
            {
                BeDestroy(this);
            }
        }
        /// <summary>
        /// The first half of being eaten: the fish cleans up and hides without the BeDestroy
        /// callback. BeEatDelayDestroySelf reports it later.
        /// </summary>
        public void BeEatHideSelf()
        {
            CatchFishScenesController.Instance.FishManager.FishBeEaten?.Invoke(this);
            RemoveAllOtherTargetFishHud();
            Clear();
            gameObject.SetActive(false);
            beEat = true;
        }
        public void BeEatDelayDestroySelf()
        {
            beDestroyed = true;
            if (BeDestroy != null)
            {
                BeDestroy(this);
            }
        }
        /// <summary>
        /// Going through the Target setter with null stops LateUpdate from following. Any DianDan
        /// or YuEr component left from the previous life is finished before the fish starts again.
        /// </summary>
        private void ReInitData()
        {
            beCatched = false;
            boxCollider.enabled = true;
            curBuff = null;
            curBeAttackBuff = null;
            curPropBuff = null;
            leaveBuffData = null;
            deadBuffData = null;
            fishMove.ReMove();
            BeCatchedCallBack = null;
            BeDestroy = null;
            MovedOnFinalPos = null;
            beDestroyed = false;
            Target = null;
            beEat = false;
            if(fishDianDan!=null)
            {
                fishDianDan.SkillFinished();
            }
            if(fishYuEr!=null)
            {
                fishYuEr.SkillFinished();
            }
            SetFishStopDistance(0.3f);
        }
        private void OnDestroy()
        {
        }
        protected void Clear()
        {
            DestroyBlood();
            DestroyHud();
            DestroyEmoji();
        }

        #endregion
        #region 状态逻辑
        /// <summary>
        /// True while a buff, prop or slow effect is on show. It pauses the lifetime count and the
        /// per-leg speed roll.
        /// </summary>
        private bool showTime = false;
        private FishEmoji fishEmoji;
        private GameObject catchedEffect;
        private FishHud fishHud;
        private void Update()
        {
            // Lifetime only advances for free-swimming fish: not during a show, not once caught,
            // not for guide fish and not after the leave has started.
            if (!showTime && !beCatched)
            {
                if(isGuideFish)
                {
                    return;
                }
                if (!isLeaving)
                {
                    lifeTime += Time.deltaTime;
                    if (lifeTime >= _destructionTime)
                    {
                        lifeTime = 0;
                        if (isDianMu)
                        {
                            _destructionTime = 9999;
                        }
                        LeaveBuffPlay();
                        isLeaving = true;
                    }                
                }               
            }

            // These run every frame in any state, including after a catch.
            BuffCoolTimeUpdate();
            CircleMoveFishSwimManage();
            Bullet6EffectUpdate();
        }

        #region 6号技能
        /// <summary>
        /// Bullet 6 slows the fish by 30% of speedStage for 3 seconds. Example: a speedStage of 2
        /// gives a speed of 1.4.
        /// </summary>
        float bullet6EffectDuration = 3f;
        float bullet6EffectSpeedFactor = 0.3f;
        bool bullet6EffectOpen = false;

        /// <summary>
        /// Calling this again during the effect restarts the full 3 seconds. Setting showTime also
        /// pauses the lifetime count.
        /// </summary>
        public void Bullet6Effect()
        {
            showTime = true;
            fishMove.Speed = _fishItemData.speedStage * (1 - bullet6EffectSpeedFactor);
            bullet6EffectDuration = 3;
            bullet6EffectOpen = true;
        }
        void Bullet6EffectUpdate()
        {
            if (bullet6EffectOpen)
            {
                bullet6EffectDuration -= Time.deltaTime;
                if (bullet6EffectDuration <= 0)
                {
                    showTime = false;
                    bullet6EffectOpen = false;
                    RestoreFishMoveSpeed();
                }
            }
        }
        #endregion

        /// <summary>
        /// Seconds until the next radius reroll for circle-moving fish. It is reset to 2 after each
        /// reroll.
        /// </summary>
        private float circleCoolTime = 2;
        private void CircleMoveFishSwimManage()
        {
            if (fishMove.IsCircleMove)
            {
                circleCoolTime -= Time.deltaTime;
                if (circleCoolTime <= 0)
                {
                    circleCoolTime = 2;
                    SetCircleRangeData();
                }
            }
        }

        /// <summary>
        /// turnRange needs at least two entries, read as the min and max of a float Random.Range.
        /// </summary>
        private void SetCircleRangeData()
        {
            float circleRange = UnityEngine.Random.Range(_fishItemData.turnRange[0], _fishItemData.turnRange[1]);
            fishMove.CircleRange = circleRange;
        }
        #endregion
        #region 被追踪逻辑
        public bool moveBack = false;
        /*
         * 追踪移动逻辑
         */
        private void LateUpdate()
        {
            // Pulls the fish toward the target plus the stored X/Y offset, keeping the target's Z.
            // At 60 fps the factor is about 0.167, so the fish covers about a sixth of the
            // remaining gap each frame.
            if (Target != null)
            {
                Vector3 targetPos = Target.position + new Vector3(offset.x, offset.y, 0);
                transform.position = Vector3.Lerp(transform.position, targetPos, Time.deltaTime * 10);
            }
        }

        #endregion

        #region 道具与鱼Buff交互
        private BuffData curPropBuff;
        private FishDianDan fishDianDan;
        private FishYuEr fishYuEr;
        private bool affectedByYuEr;
        private BoxCollider moveAreaWithYuEr;
        /// <summary>
        /// A lower priority number ranks higher. Example: with a current priority of 3, a new buff
        /// of 5 is refused, a new buff of 3 is refused when allowEqual is true and accepted when it
        /// is false, and a new buff of 1 is accepted. On acceptance, the current prop and reaction
        /// effects are ended here, before the caller starts the new one.
        /// </summary>
        private bool BuffCanPlay_PriorityFilter(BuffData _buffData, bool allowEqual = true)
        {
            if (curBuff != null)
            {
                if (allowEqual)
                {
                    if (curBuff.priority <= _buffData.priority)
                    {
                        return false;
                    }
                }
                else
                {
                    if (curBuff.priority < _buffData.priority)
                    {
                        return false;
                    }
                }
            }
            OnPropEffectEnd();
            OnAttackBuffEnd();
            return true;
        }

        /// <summary>
        /// Refused props leave every current effect running. For YuEr, the move area is set before
        /// MoveTo so the new leg already targets the YuEr box. A DianDan or YuEr component is added
        /// fresh each time, because the filter has already finished the previous one.
        /// </summary>
        public void OnPropDoEffect(BuffData _buffData, BoxCollider colliderBox = null)
        {
            if (!BuffCanPlay_PriorityFilter(_buffData))
            {
                return;
            }

            curBuff = _buffData;
            curPropBuff = _buffData;
            switch (_buffData.type)
            {
                default:
                    break;
                case (int)FishState.DianDan:
                    fishDianDan = gameObject.AddComponent<FishDianDan>();
                    fishDianDan.Init(this, _buffData);
                    break;
                case (int)FishState.YuEr:
                    fishYuEr = gameObject.AddComponent<FishYuEr>();
                    fishYuEr.Init(this, _buffData);
                    PlayEmoji(_buffData);
                    SetMoveArea(colliderBox);
                    MoveTo();
                    break;
                case (int)FishState.YuEMove:
                    break;
            }

        }

        /// <summary>
        /// Clears the YuEr flag so GetNextTargetPos goes back to the normal areas. Both curBuff and
        /// curPropBuff are dropped, which frees the priority slot.
        /// </summary>
        public void OnPropEffectEnd()
        {
            if (curPropBuff != null)
            {
                switch (curPropBuff.type)
                {
                    case (int)FishState.DianDan:
                        fishDianDan.SkillFinished();
                        fishDianDan = null;
                        break;
                    case (int)FishState.YuEr:
                        affectedByYuEr = false;
                        fishYuEr.SkillFinished();
                        fishYuEr = null;
                        break;
                    case (int)FishState.YuEMove:
                        break;
                }
                curBuff = null;
                curPropBuff = null;
            }
        }

        private void SetMoveArea(BoxCollider colliderBox)
        {
            affectedByYuEr = true;
            moveAreaWithYuEr = colliderBox;
        }

        const string MainTexVariableName = "_BaseMap";
        SkinnedMeshRenderer skin;
        MeshRenderer ms;
        /// <summary>
        /// Prefers the first child SkinnedMeshRenderer and falls back to a MeshRenderer. It gives
        /// that renderer a new instance of the DianJiEffect resource material and copies the main
        /// texture over from the previous shared material.
        /// </summary>
        private void ChangeM()
        {
            if (GetComponentInChildren<SkinnedMeshRenderer>() != null)
            {
                skin = GetComponentInChildren<SkinnedMeshRenderer>();
                Material material = skin.sharedMaterial;
                skin.material = new Material(Resources.Load<Material>("Catch_Fish/Material/DianJiEffect"));
                skin.material.SetTexture(MainTexVariableName, material.GetTexture(MainTexVariableName));
            }
            else if (GetComponentInChildren<MeshRenderer>() != null)
            {
                ms = GetComponentInChildren<MeshRenderer>();
                Material material = ms.sharedMaterial;
                ms.material = new Material(Resources.Load<Material>("Catch_Fish/Material/DianJiEffect"));
                ms.material.SetTexture(MainTexVariableName, material.GetTexture(MainTexVariableName));
            }
        }
        Vector3 posCache;
        Tweener shakeTw;
        /// <summary>
        /// Each call swaps in the effect material and sets its Open float to 1 on a new copy. It
        /// then replaces any running shake with an endless 0.02 s yoyo offset of 0.04 units.
        /// Because the loop never ends, the tween does not complete by itself, and
        /// RestoreDianJiEffect puts posCache back when it kills the tween.
        /// </summary>
        public void DianJiEffect()
        {
            ChangeM();
            posCache = transform.position;
            if (skin != null)
            {
                skin.material = new Material(skin.material);
                skin.material.SetFloat("Open", 1);
            }
            
            else if (ms != null)
            {
                ms.material = new Material(ms.material);
                ms.material.SetFloat("Open", 1);
            }
            if (shakeTw != null)
            {
                shakeTw.Kill();
                shakeTw = null;
            }
            #region 抖动效果
            shakeTw = transform.DOLocalMove(transform.localPosition + new Vector3(0.04f, 0.04f, 0.04f), 0.02f).SetLoops(-1, LoopType.Yoyo).OnComplete(() =>
            {
                transform.position = posCache;
            });
            #endregion
        }

        /// <summary>
        /// Sets Open to 0 on a fresh copy of the current material, leaving the effect material in
        /// place. The fish returns to the position saved when the shake began.
        /// </summary>
        public void RestoreDianJiEffect()
        {
            if (skin != null)
            {
                skin.material = new Material(skin.material);
                skin.material.SetFloat("Open", 0);
            }            
            else if (ms != null)
            {
                ms.material = new Material(ms.material);
                ms.material.SetFloat("Open", 0);
            }
            if (shakeTw != null)
            {
                shakeTw.Kill();
                shakeTw = null;
                transform.position = posCache;
            }
        }
        /// <summary>
        /// -1 marks that config entry 216 has not been read yet. It is parsed once on the first
        /// SubBlood call.
        /// </summary>
        float changeBlood = -1f;
        /// <summary>
        /// Scales defense by the config factor on each call and updates the bar. Example: with a
        /// factor of 0.9 and a base and current defense of 200, the first call gives 180 and a bar
        /// of 0.9, and the second gives 162 and a bar of 0.81.
        /// </summary>
        internal void SubBlood()
        {
            fishBlood.ShowBlood();
            if (changeBlood == -1)
            {
                changeBlood = StringUtility.ToFloat(ConfigueDataManager.Instance.GetConfigueData(216).configure);
            }
            _defense *= changeBlood;
            fishBlood.ChangeBlood(_defense / FishItemData.defense);
        }
        #endregion
    }
}
