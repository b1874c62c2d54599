/*
 * Net prop that shoots out, catches touched fish by chance and reels them back to be paid out.
 * Fire(targetPos, range) must come first, because the override reads the speed range it stores.
 * The override reparents the net, routes bulletArrow's trigger to OnTriggerEnter, picks a random
 * velocity and sets isMoveTo. FixedUpdate pushes the arrow outward while velocity decays, dragging
 * caught fish to fishCollectPoint. OnBeginCloseYuWang leads through MoveEnd to moveBack, which
 * lerps the arrow back to arrowWei. Within 0.4 units, OnPropEffectEnd pays for and destroys the
 * caught fish, and the net destroys itself immediately.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using PathologicalGames;
using UnityEngine;

namespace CatchFish
{
    public class PropYuWang : PropBase
    {
        [SerializeField] private Transform fishCollectPoint;

        
        /// <summary>
        /// Base speed, multiplied by a random factor drawn from fireRangeArr on each fire.
        /// </summary>
        private float spped = 20;

        /// <summary>
        /// Subtracted from velocity on every outward physics tick. Example: a starting velocity of
        /// 60 becomes 32, then 4, then 0, so the arrow moves on only two ticks.
        /// </summary>
        private float attenuation = 28f;

        /// <summary>
        /// Expected to hold at least two values, a minimum and a maximum speed factor.
        /// </summary>
        private float[] fireRangeArr;
        private JointManagerOfYuWang jointManager;
        /// <summary>
        /// Fish that won the catch roll; they are paid out and destroyed when the net finishes.
        /// </summary>
        private List<FishBase> catchedFishList = new List<FishBase>();

        /// <summary>
        /// One live move tween per fish. The previous tween is killed before a new one starts, so
        /// two tweens never drive the same fish.
        /// </summary>
        private Dictionary<FishBase, Tweener> twDic = new Dictionary<FishBase, Tweener>();

        protected Transform arrow;
        protected Transform arrowWei;

        /// <summary>
        /// Catch chances in percent, indexed by fish size minus one, so a size 1 fish uses the
        /// first entry.
        /// </summary>
        private int[] catchFactors;

        protected override void Awake()
        {
            base.Awake();
            jointManager = GetComponentInChildren<JointManagerOfYuWang>();
            arrow = jointManager.GetArrowTrans();
            arrowWei = jointManager.GetArrowWeiTrans();
            catchFactors = StringUtility.GetIntValue(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(107).configure);
        }

        public void Fire(Vector3 targetPos, float[] range)
        {
            fireRangeArr = range;
            Fire(targetPos);
        }

        public override void Fire(Vector3 targetPos)
        {
            jointManager.SetLine();

            transform.SetParent(this.parent);
            bulletArrow.Init(OnTriggerEnter);
            // The float overload of Random.Range includes both ends, so with range {2, 3} the
            // velocity lands between 40 and 60.
            float random = UnityEngine.Random.Range(fireRangeArr[0], fireRangeArr[1]);
            velocity = spped * random;
            anim.SetTrigger("open");
            isMoveTo = true;

            jointManager.SetLine();
        }

        private bool isMoveTo = false;
        private float velocity = 0;


        private void MoveTo()
        {
            // The sound is requested on every call, which means once per physics tick while the
            // net travels out.
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(208).sound);
            this.CalVelocity();
            if (this.velocity <= 0)
            {
                return;
            }

            float deltaDistance = this.velocity * Time.deltaTime;
            // The arrow moves along its own negative Y axis, scaled by the time step so the travel
            // doesn't depend on tick length.
            arrow.Translate(new Vector3(0, -deltaDistance, 0), Space.Self);
        }

        private void CalVelocity()
        {
            this.velocity -= this.attenuation;
            if (this.velocity <= 0)
            {
                this.velocity = 0;
            }

            // isMoveTo is cleared at zero velocity, so FixedUpdate stops calling MoveTo; only
            // moveBack moves the arrow after that.
            if (this.velocity <= 0)
            {
                this.isMoveTo = false;
            }
        }

        /// <summary>
        /// Public entry point that starts the close-and-retract sequence.
        /// </summary>
        public void OnBeginCloseYuWang()
        {
            MoveEnd();
        }

        protected override void MoveEnd()
        {
            base.MoveEnd();
            this.anim.SetTrigger("close");
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(209).sound);
            moveBack = true;
        }

        private bool moveBack;
        private float curLenght;
        private Vector3 originPos;

        void FixedUpdate()
        {
            if (isMoveTo)
            {
                MoveTo();

                jointManager.SetLine();

                for (var i = 0; i < catchedFishList.Count; i++)
                {
                    FishBase fish = catchedFishList[i];
                    if (fish == null)
                    {
                        continue;
                    }

                    // Each outward tick re-aims every caught fish at the collect point's current
                    // position with a short 0.05 s tween, so the fish keep up with the moving net.
                    if (twDic.ContainsKey(fish))
                    {
                        twDic[fish].Kill();
                        twDic[fish] = null;
                        twDic[fish] = fish.transform.DOMove(fishCollectPoint.position, 0.05f);
                    }
                    else
                    {
                        twDic.Add(fish, fish.transform.DOMove(fishCollectPoint.position, 0.05f));
                    }
                }
            }

            if (moveBack)
            {
                jointManager.SetLine();
                // Each tick lerps by deltaTime * 5/3 of the remaining gap. With a 0.02 s step,
                // that closes about 3.3% per tick until the gap is under 0.4.
                if (Vector3.Distance(this.arrow.transform.position, this.arrowWei.transform.position) >= 0.4f)
                {
                    this.arrow.transform.position = Vector3.Lerp(this.arrow.transform.position,
                        this.arrowWei.transform.position, Time.deltaTime * 5f / 3f);
                    for (var i = 0; i < catchedFishList.Count; i++)
                    {
                        FishBase fish = catchedFishList[i];
                        if (fish == null)
                        {
                            continue;
                        }

                        if (twDic.ContainsKey(fish))
                        {
                            twDic[fish].Kill();
                            twDic[fish] = null;
                            twDic[fish] = fish.transform.DOMove(fishCollectPoint.position, 0.2f);
                        }
                        else
                        {
                            twDic.Add(fish, fish.transform.DOMove(fishCollectPoint.position, 0.2f));
                        }
                    }
                }
                else
                {
                    moveBack = false;
                    // Payout runs before the tweens are killed and the object is removed, while
                    // the caught fish are still reachable.
                    OnPropEffectEnd();

                    foreach (var tw in twDic)
                    {
                        tw.Value.Kill();
                    }

                    var obj = this.transform.gameObject;
                    // DestroyImmediate removes the net right away, so no later FixedUpdate runs
                    // with moveBack cleared and stale state.
                    GameObject.DestroyImmediate(obj);
                }
            }
        }

        protected override void Update()
        {
            
        }

        protected override void CatchFishEvent(FishBase fish)
        {
            // Fish of fishType 3 are never caught by the net.
            if (fish.FishGroupData.fishType == 3)
            {
                return;
            }

            // Random.Range(0, 100) returns 0 to 99, so a factor of 30 catches 30% of the time, 100
            // always catches and 0 never does.
            if (!GetCatchedTrigger(catchFactors[fish.FishItemData.size - 1]))
            {
                return;
            }

            SetDoubleHitData(fish);
            fish.SetLayer(-1);
            fish.FishCatched(WeaponType.YuWang);
            catchedFishList.Add(fish);
        }

        private bool GetCatchedTrigger(int factor)
        {
            if (UnityEngine.Random.Range(0, 100) < factor)
            {
                return true;
            }

            return false;
        }

        private static void SetDoubleHitData(FishBase fish)
        {
            // fishType 2 sets the HitOnDianMu flag instead of adding to the double-hit count.
            if (fish.FishGroupData.fishType != 2)
            {
                SingleTonBase<CatchFishDataManager>.Instance.DoubleHitCount += 1;
            }
            else
            {
                SingleTonBase<CatchFishDataManager>.Instance.HitOnDianMu = true;
            }
        }

        protected override void OnPropEffectEnd()
        {
            // 移动结束让鱼全部打死
            int totalGold = 0, totalZuan = 0, totalFishGold = 0;
            // Skips null entries, fish whose transform is gone and fish that have already been
            // destroyed.
            for (int i = 0; i < catchedFishList.Count; i++)
            {
                if (catchedFishList[i] == null)
                {
                    continue;
                }

                if (catchedFishList[i].transform == null)
                {
                    continue;
                }

                if (catchedFishList[i].BeDestroyed)
                {
                    continue;
                }

                var item = catchedFishList[i];

                SingleTonBase<CatchFishDataManager>.Instance.AddHadCatchedFish(item);
                OnMoveBackFilishedToDelFish(item);
                totalGold += item.FishItemData.sellPrice;
                totalZuan += item.FishItemData.sellPrice2;
                totalFishGold += item.FishItemData.sellPrice3;
                item.DestroySelf();
            }


            // Totals are applied once per currency, and only when positive, instead of once per
            // fish.
            if (totalGold > 0)
            {
                SingleTonBase<CatchFishDataManager>.Instance.Gold += totalGold;
            }

            if (totalZuan > 0)
            {
                SingleTonBase<CatchFishDataManager>.Instance.ZuanNum += totalZuan;
            }

            if (totalFishGold > 0)
            {
                SingleTonBase<CatchFishDataManager>.Instance.FishGold += totalFishGold;
            }

            // The payout sound depends only on the list being non-empty, even if every entry was
            // skipped above.
            if (catchedFishList.Count > 0)
            {
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(12).sound);
            }
        }

        private void OnMoveBackFilishedToDelFish(FishBase fish)
        {
            AddEnergy(fish);
        }

        private void AddEnergy(FishBase fish)
        {
            // Only a LifeBuff of type 2 adds energy, by its effectValue.
            if (fish.LifeBuff == null) return;
            if (fish.LifeBuff.type == 2)
            {
                SingleTonBase<CatchFishDataManager>.Instance.EnergyChange(fish.LifeBuff.effectValue);
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(28).sound);
            }
        }

        /// <summary>
        /// Empty because the net's movement is driven from FixedUpdate instead of a tween.
        /// </summary>
        protected override void MoveTo(Vector3 targetPos, Action moveEnd)
        {
        }
    }
}
