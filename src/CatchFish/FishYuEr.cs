/*
 * Bait buff that sets the fish's move speed from the buff data and restores it before the base
 * finish hides the icon and destroys the component.
 */
namespace CatchFish
{
    /// <summary>
    /// 魚餌：改變魚的移動速度
    /// </summary>
    public class FishYuEr : FishPropBase
    {
        public override void Init(FishBase fish, BuffData buff)
        {
            base.Init(fish, buff);
            fish.SetFishMoveSpeed(buff.speed);
        }

        public override void SkillFinished()
        {
            fish.RestoreFishMoveSpeed();
            base.SkillFinished();
        }
    }
}
