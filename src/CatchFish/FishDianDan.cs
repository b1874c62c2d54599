/*
 * Applies the electric-egg hit to one fish: it freezes animation and movement at zero speed, shows
 * the shock effect and takes blood. Finishing restores all three before the base class hides the
 * buff icon and destroys the component.
 */
using UnityEngine;

namespace CatchFish
{
    /// <summary>
    /// 电蛋技能 1200501過程處理
    /// </summary>
    public class FishDianDan : FishPropBase
    {

        public override void Init(FishBase fish, BuffData buff)
        {
            base.Init(fish, buff);

            //固定動畫播放速度和移動速度
            fish.SetAnimSpeed(0);
            fish.SetFishMoveSpeed(0);
            //電擊特效
            fish.DianJiEffect();
            //呼叫扣血受击攻击
            fish.SubBlood();
        }

        /// <summary>
        /// 技能結束
        /// </summary>
        public override void SkillFinished()
        {
            fish.RestoreAnimSpeed();
            fish.RestoreFishMoveSpeed();
            fish.RestoreDianJiEffect();
            base.SkillFinished();
        }
    }
}
