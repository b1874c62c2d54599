/*
 * Lets a larger fish eat a smaller one when that one is caught. A FishCatched event arms the
 * skill, and Update then steps through the flags in order: preToEatFish, toEatFish, onTheWay,
 * onEatState. A one-second coroutine sits between the second and third. While on the way, the fish
 * is re-sent toward the target every frame. On arrival it hides the target, plays eat effects and
 * raises FishBeEaten so other eaters of the same target give up. Unlike the base, finishing only
 * resets the state and keeps the component for the next catch.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;

namespace CatchFish
{
    /// <summary>
    /// 铁线吃鱼技能
    /// </summary>
    public class FishEatFish : FishSkillBase
    {
        /// <summary>
        /// At most one of these four flags is set at a time, and any of them being set makes
        /// OnFishCatched ignore new catches.
        /// </summary>
        bool preToEatFish;
        bool toEatFish;
        bool onTheWay;
        bool onEatState;

        FishBase targetFish;
        SkinnedMeshRenderer skin;
        Material origionMateria;
        Material yaoMateria;
        BuffData hadEatBuff;
        GameObject eatEffectGo;
        GameObject eatEffct;
        float time;
        bool hadPlayEatAnim;

        protected override void Awake()
        {
            base.Awake();
        }

        private void OnEnable()
        {
            CatchFishScenesController.Instance.FishManager.FishCatched += OnFishCatched;
        }

        private void OnDisable()
        {
            CatchFishScenesController.Instance.FishManager.FishCatched -= OnFishCatched;
        }

        public override void Init(FishBase fish, System.Action onSkillEnd)
        {
            OnSkillEnd = null;//强制取消，其他技能进来后使用技能状态退出。
            // ReSetState runs before this.fish is assigned, so on the first Init ExistEatState
            // returns early and never touches the still-null skin.
            ReSetState();
            enabled = true;
            // Unlike base.Init, no buff icon is shown here; the icon appears when a catch arms the
            // skill, and the cooldown for this buff is reset instead.
            buff = DataManagerBase<BuffDataManager, BuffVO>.Instance.GetBuffData(fish.FishItemData.skillType);
            this.fish = fish;
            OnSkillEnd = onSkillEnd;
            fish.ReSetCoolTime(buff.id);
            // The renderer, its original material and the after-eating buff are cached once per
            // component and reused across later Inits.
            if (skin == null)
            {
                skin = transform.GetComponentInChildren<SkinnedMeshRenderer>();
                origionMateria = skin.material;
                hadEatBuff = DataManagerBase<BuffDataManager, BuffVO>.Instance.GetBuffData(31);
            }
            // Only models 15 and 19 get an eating material; for any other model it stays null and
            // EnterEatState keeps the original material.
            if (yaoMateria == null)
            {
                if (fish.FishItemData.model == 15)
                    yaoMateria = Utility.LoadFromResource<Material>("3dfish/Material/fish26_1_yao");
                if (fish.FishItemData.model == 19)
                    yaoMateria = Utility.LoadFromResource<Material>("3dfish/Material/fish26_2_yao");
            }
            if (eatEffectGo == null)
            {
                eatEffectGo = Utility.LoadFromResource<GameObject>("Catch_Fish/Effect/chiyu");
            }

            hadPlayEatAnim = false;
        }

        void OnFishCatched(FishBase beCatchedFish)
        {
            //说明 当吃鱼动作已经启动，不再进行检测。
            if (preToEatFish || toEatFish || onTheWay || onEatState)
            {
                return;
            }
            if (fish == null || fish.BeCatched || fish.BeDestroyed)
            {
                return;
            }
            // Arms only when the cooldown has run out, the caught fish has eaten == 1 and it is
            // strictly smaller; equal sizes do not arm.
            if ((fish.GetCoolTime(buff.id) <= 0)
                && beCatchedFish.FishItemData.eaten == 1)
                if (beCatchedFish.FishItemData.size < fish.FishItemData.size)
                {
                    // Subscribing here lets another eater that reaches the same target first end
                    // this skill through FishBeEaten.
                    CatchFishScenesController.Instance.FishManager.FishBeEaten += FishBeEaten;
                    fish.RestoreFishMoveSpeed();
                    targetFish = beCatchedFish;
                    preToEatFish = true;

                    //显示BUFF状态图标
                    fish.BuffShowTime();
                }
        }

        /// <summary>
        /// 有鱼被吃掉技能结束
        /// </summary>
        /// <param name="beEatenFish"></param>
        void FishBeEaten(FishBase beEatenFish)
        {
            // Only the event for this skill's own target counts; fish eaten by other eaters are
            // ignored.
            if (this.targetFish != null && targetFish == beEatenFish)
            {
                CatchFishScenesController.Instance.FishManager.FishBeEaten -= FishBeEaten;
                SkillFinished();
            }
        }

        IEnumerator DelayToEat()
        {
            //延迟一下再转移状态，防止有扇面鱼且同时死亡，状态得不到及时转移的问题发生。
            yield return new WaitForSeconds(1f);
            toEatFish = false;
            // The target can be destroyed during the one-second wait, in which case the skill ends
            // without moving.
            if (fish == null || targetFish == null || targetFish.BeDestroyed)
            {
                SkillFinished();
                yield break;
            }
            EnterEatState();
            onTheWay = true;
        }

        /// <summary>
        /// 进入吃鱼状态
        /// </summary>
        void EnterEatState()
        {
            if (yaoMateria != null)
                skin.material = yaoMateria;
            fish.SetFishStopDistance(fish.FishItemData.eatenDistance);
            fish.SetAnimSpeed(2);
            SetSpeed(buff.speed);
        }

        /// <summary>
        /// Reached from Update one frame after arming; time is cleared here for the later eating
        /// countdown.
        /// </summary>
        void ToEat()
        {
            if (targetFish.BeDestroyed)
            {
                SkillFinished();
                return;
            }
            time = 0;
            fish.PlayEmoji(buff);

            //经常遇到鱼在靠近吃鱼的过程中突然死亡（第一条鱼被打死后，第二条技能鱼才检测到），从而无法重新进入吃鱼状态。这些情况下将吃鱼等待时间调整下
            StartCoroutine(DelayToEat());
        }

        void OnMoveEnd()
        {
            onTheWay = false;
            if (targetFish != null && !targetFish.BeDestroyed)
            {
                onEatState = true;
                fish.SetAnimSpeed(40);
                fish.GetFishAnimator().SetTrigger("eat");
                //m-y_11吃魚聲
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(45).sound, 1f, false);
                targetFish.BeEatHideSelf();
                fish.PlayEmoji(hadEatBuff);
                if (eatEffct == null)
                {
                    eatEffct = Instantiate(eatEffectGo, transform);
                    eatEffct.transform.localPosition = new Vector3(0, 0, fish.FishItemData.eatenDistance);
                }
                eatEffct.SetActive(true);
                // Unsubscribing before raising FishBeEaten keeps this skill from ending itself on
                // its own event, while any other eater aimed at the same fish finishes.
                CatchFishScenesController.Instance.FishManager.FishBeEaten -= FishBeEaten;
                CatchFishScenesController.Instance.FishManager.FishBeEaten?.Invoke(targetFish);
            }
            else
            {
                SkillFinished();
            }
            // Both branches send the fish back to its no-argument move and restore material, stop
            // distance and speeds; the eating state itself is timed by Update.
            fish.MoveTo();
            ExistEatState();
        }

        void ExistEatState()
        {
            if (fish == null)
                return;
            skin.material = origionMateria;
            fish.RestoreFishStopDistance();
            fish.RestoreAnimSpeed();
            fish.RestoreFishMoveSpeed();
        }

        void Update()
        {
            // Arming from the event is deferred to here, so ToEat and its coroutine start on a
            // later frame rather than inside the catch handler.
            if (preToEatFish)
            {
                preToEatFish = false;
                toEatFish = true;
                ToEat();
            }

            if (onTheWay)
            {
                // SkillFinished clears targetFish through ReSetState, so the move call below is
                // skipped in the same frame.
                if (targetFish == null || targetFish.BeDestroyed)
                {
                    onTheWay = false;
                    SkillFinished();
                }
                if (fish != null && targetFish != null)
                {
                    // The move is reissued every frame so the path follows the swimming target,
                    // using the stop distance of eatenDistance set in EnterEatState.
                    fish.MoveTo(targetFish.transform.position, OnMoveEnd);
                }
            }
            if (onEatState)
            {
                time += Time.deltaTime;
                // Example: with a hadEatBuff.time of 2, the eat state and effect hold for about
                // two seconds after OnMoveEnd before the skill ends.
                if (time >= hadEatBuff.time)
                {
                    onEatState = false;
                    SkillFinished();
                }
            }
        }

        /// <summary>
        /// Does not call the base version, so the component is not destroyed; it stays enabled and
        /// keeps listening for the next catch.
        /// </summary>
        public override void SkillFinished()
        {
            OnSkillEnd?.Invoke();
            ReSetState();
        }

        /// <summary>
        /// Also called from Init; it drops any pending FishBeEaten subscription and hides the eat
        /// effect.
        /// </summary>
        void ReSetState()
        {
            ExistEatState();
            targetFish = null;
            CatchFishScenesController.Instance.FishManager.FishBeEaten -= FishBeEaten;
            preToEatFish = false;
            toEatFish = false;
            onTheWay = false;
            onEatState = false;
            if (eatEffct != null)
                eatEffct.SetActive(false);
        }
    }
}
