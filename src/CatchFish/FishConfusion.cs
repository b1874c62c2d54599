/*
 * Sends the fish on its no-argument move at the buff speed and adds up frame time until the buff's
 * duration passes, then ends the skill, which removes the component.
 */
using UnityEngine;

namespace CatchFish
{
    /// <summary>
    /// 加速亂游,一定時間後復原
    /// </summary>
    public class FishConfusion : FishSkillBase
    {
        private float skillTime;
        public override void Init(FishBase fish, System.Action onSkillEnd)
        {
            base.Init(fish, onSkillEnd);
            fish.MoveTo();
            SetSpeed(buff.speed);
        }

        protected void Update()
        {
            skillTime += Time.deltaTime;
            if (skillTime >= buff.time)
            {
                skillTime = 0;
                SkillFinished();
            }
        }
    }
}
