/*
 * Makes the fish approach the ship and spit a random number of ink blots at random attack points
 * on it. Awake reads the interval, alpha range, prefab and point count once. Init starts the
 * approach, and MoveEnd fires the first blot at once. Update fires the rest every skillCD seconds
 * until the count runs out. Finishing restores the stop distance and calls the end callback
 * without destroying the component.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CatchFish
{
    public class FishPenMo : FishSkillBase
    {
        private int maxCount = 7;
        int randomCount;
        bool isPlay;
        private Dictionary<int, FishMoji> pointMojiUIDic = new Dictionary<int, FishMoji>();
        int[] effectAlphaMinAndMaxValue;
        float skillCD;
        GameObject mojiPref;
        int shipMojiAttackPointCount;
        float time;

        protected override void Awake()
        {
            base.Awake();
            skillCD = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(85).configure, System.Globalization.CultureInfo.InvariantCulture);
            effectAlphaMinAndMaxValue = StringUtility.GetIntValue1(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(84).configure);
            mojiPref = Utility.LoadFromResource<GameObject>("Catch_Fish/FishPref/FishMoji");
            shipMojiAttackPointCount = CatchFishScenesController.Instance.ShipController.GetMojiAttackPointCount();
        }

        public override void Init(FishBase fish, System.Action onSkillEnd)
        {            
            base.Init(fish, onSkillEnd);
            // The stop distance is the fish's current distance from the ship less 0.5; for a fish
            // 10 units away it becomes 9.5.
            fish.SetFishStopDistance(Vector3.Distance(CatchFishScenesController.Instance.ShipController.transform.position, fish.GetFihWorldPosInPlane()) - 0.5f);
            fish.MoveTo(CatchFishScenesController.Instance.ShipController.transform.position, MoveEnd);
        }

        void MoveEnd()
        {
            // Integer Random.Range excludes the upper bound, so 1 to 6 blots are spat.
            randomCount = UnityEngine.Random.Range(1, maxCount);
            isPlay = true;
           
            PenMo();
        }

        private void PenMo()
        {
            randomCount--;
            int effectPointIdx = UnityEngine.Random.Range(0, shipMojiAttackPointCount);
            var point = CatchFishScenesController.Instance.ShipController.GetMojiAttackPoint(effectPointIdx);
            // Integer Random.Range excludes the max, and dividing by 255 turns the value into an
            // alpha; config bounds of 51 and 204 give about 0.2 up to just under 0.8.
            float effectAlpha = UnityEngine.Random.Range(effectAlphaMinAndMaxValue[0], effectAlphaMinAndMaxValue[1]) / 255.0f;
            var go = Instantiate(mojiPref);
            go.transform.position = transform.position;
            go.SetActive(true);
            go.GetComponent<FishMoji>().Init(buff, point, effectAlpha);
            fish.GetFishAnimator().SetTrigger("eat");
            //m-y_16黑球攻擊聲
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(61).sound, 1f, false);
            // Example: a count of 3 spits once at once, once after one interval and once after
            // two, and the third call ends the skill.
            if (randomCount <= 0)
            {
                isPlay = false;
                SkillFinished();
            }
        }

        /// <summary>
        /// Overrides without calling the base, so no Destroy happens here.
        /// </summary>
        public override void SkillFinished()
        {
            isPlay = false;
            randomCount = 0;
            time = 0;
            fish.RestoreFishStopDistance();
            OnSkillEnd?.Invoke();
        }

        private void Update()
        {
            if (isPlay)
            {
                time += Time.deltaTime;
                if(time > skillCD)
                {
                    time = 0;
                    PenMo();
                }
            }
        }
    }
}
