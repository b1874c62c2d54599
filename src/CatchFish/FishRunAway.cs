/*
 * Sets the fish's speed from the buff and sends it to its destruction position; disabling the
 * component ends the skill through the base finish.
 */
namespace CatchFish
{
    /// <summary>
    /// 逃跑技能，负责处理 魔滨蛇鱼的逃跑技能
    /// </summary>
    public class FishRunAway : FishSkillBase
    {
        public override void Init(FishBase fish, System.Action onSkillEnd)
        {
            base.Init(fish, onSkillEnd);
            SetSpeed(buff.speed);
            fish.MoveToDestructionPos();
        }

        protected void OnDisable()
        {
            SkillFinished();
        }
    }
}
