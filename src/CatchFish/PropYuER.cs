/*
 * Bait prop that opens where it lands and is used up as fish feed on it. MoveTo runs separate X
 * and Y tweens of equal length, easing Y by a curve chosen from the direction, and calls the given
 * callback when X finishes. MoveEnd arms the effect, fills the remaining size from config and
 * hands every eligible fish in range the buff data and fishMoveArea. While armed, Update rescans,
 * takes one unit of size each second and, every fishEatCd seconds, subtracts the size of each fish
 * that CatchFishEvent recorded. Once the size drops below zero, it releases the affected fish and
 * destroys itself.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using PathologicalGames;
using UnityEngine;
using UnityEngine.UI;

namespace CatchFish
{
    public class PropYuEr : PropBase
    {
        [SerializeField]
        private AnimationCurve curveYHigh;
        [SerializeField]
        private AnimationCurve curveYLow;
        [SerializeField]
        private BoxCollider fishMoveArea;
        [SerializeField]
        private float moveDuration = 0.5f;
        /// <summary>
        /// Fish that have already been given the effect. It stops CheckAffectedFish from applying
        /// the effect twice and lists the fish to release at the end.
        /// </summary>
        private List<FishBase> affectedFishCache = new List<FishBase>();
        /// <summary>
        /// Fish with baitEffect 1 that touched the bait. Only the keys are read, and each fish is
        /// stored once.
        /// </summary>
        private Dictionary<FishBase, float> fishCdDic = new Dictionary<FishBase, float>();
        /// <summary>
        /// Seconds between rescans for new fish entering range.
        /// </summary>
        private float checkInterval = 1f;

        private float fishEatCd;
        private float yuErSize;
        private float effectRange;

        /// <summary>
        /// Remaining bait size, reset to yuErSize by MoveEnd and counted down only in Update.
        /// </summary>
        private float _yuErSize;
        private bool onEffect;

        protected override void Awake()
        {
            base.Awake();
            yuErSize = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(93).configure, System.Globalization.CultureInfo.InvariantCulture);
            fishEatCd = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(102).configure, System.Globalization.CultureInfo.InvariantCulture);
            // The configured range is doubled, so a value of 3 gives a radius of 6 around the
            // prop. Invariant culture makes "1.5" parse the same on every locale.
            effectRange = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(103).configure, System.Globalization.CultureInfo.InvariantCulture) * 2;
        }

        protected override void MoveTo(Vector3 targetPos, Action moveEnd)
        {
            anim.SetTrigger("rotate");
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(204).sound);
            // curveYHigh is used when the target is at or above the current height, curveYLow
            // otherwise.
            transform.DOMoveY(targetPos.y, moveDuration).SetEase(targetPos.y >= transform.position.y ? curveYHigh : curveYLow);
            transform.DOMoveX(targetPos.x, moveDuration).OnComplete(delegate
            {
                moveEnd?.Invoke();
            });
        }

        protected override void MoveEnd()
        {
            base.MoveEnd();
            onEffect = true;
            _yuErSize = yuErSize;

            CheckAffectedFish();
            anim.SetTrigger("open");
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(205).sound);
        }

        private void CheckAffectedFish()
        {
            List<FishBase> fishs = CatchFishScenesController.Instance.FishManager.GetFishList();
            for (int i = 0; i < fishs.Count; i++)
            {
                var fish = fishs[i];
                if (fish == null || fish.BeCatched || fish.BeDestroyed)
                {
                    continue;
                }

                // Fish whose baitEffect is 0 are never drawn in.
                if (fish.FishItemData.baitEffect == 0)
                {
                    continue;
                }

                // Distance uses the fish's position in the plane rather than its transform,
                // compared to the prop's world position.
                if (Vector3.Distance(fish.GetFihWorldPosInPlane(), transform.position) > effectRange)
                {
                    continue;
                }

                if (affectedFishCache.Contains(fish))
                {
                    continue;
                }

                affectedFishCache.Add(fish);
                fish.OnPropDoEffect(_buffData, fishMoveArea);
            }
        }

        protected override void CatchFishEvent(FishBase fish)
        {
            // Only baitEffect 1 fish count as eaters; a fish already in the dictionary is not
            // added again.
            if (fish.FishItemData.baitEffect == 1)
            {
                if (fishCdDic.ContainsKey(fish))
                {
                    return;
                }

                fishCdDic.Add(fish, fishEatCd);
            }
        }

        protected override void OnPropEffectEnd()
        {
            foreach (var fish in affectedFishCache)
            {
                // The null check also catches fish whose Unity objects were destroyed after they
                // were cached.
                if (fish == null)
                {
                    continue;
                }

                fish.OnPropEffectEnd();
            }

            Destroy(gameObject);
        }

        protected override void Update()
        {
            if (onEffect)
            {
                // _checkInterval starts at 0, so the first armed frame rescans straight away, then
                // once per checkInterval.
                _checkInterval -= Time.deltaTime;
                if (_checkInterval <= 0)
                {
                    _checkInterval = this.checkInterval;
                    CheckAffectedFish();
                }


                // Independent of eating, the bait loses one unit per second. Because time starts
                // at 0, the first armed frame usually takes one unit at once.
                if (Time.time >= time + 1)
                {
                    time = Time.time;
                    _yuErSize--;
                }

                // Example: size 10, fishEatCd 1 and two eaters of sizes 2 and 3. A tick costs 1 +
                // 5, leaving 4, then -2, which ends the effect.
                if (Time.time >= _fishEatTime + fishEatCd)
                {
                    _fishEatTime = Time.time;
                    foreach (var fishKv in fishCdDic)
                    {
                        if (fishKv.Key == null || fishKv.Key.BeCatched || fishKv.Key.BeDestroyed)
                        {
                            continue;
                        }

                        _yuErSize -= fishKv.Key.FishItemData.size;
                        if (_yuErSize <= 0)
                        {
                            // The loop stops at zero or below, but the effect ends only when the
                            // size is strictly negative, so an exact 0 lasts until the next
                            // decrement.
                            break;
                        }
                    }
                }

                if (_yuErSize < 0)
                {
                    onEffect = false;
                    OnPropEffectEnd();
                }
            }
        }

        private float time;
        private float _checkInterval;
        private float _fishEatTime;
    }
}
