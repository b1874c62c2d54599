/*
 * Base for buffs that props place on a fish. Init stores the fish and buff data and shows the buff
 * icon. SkillFinished hides the icon and removes the component, so subclasses restore fish state
 * before calling it.
 */
using UnityEngine;

namespace CatchFish
{
    public class FishPropBase : BuffBase
    {
        protected FishBase fish;
        protected BuffData buff;
        public virtual void Init(FishBase fish, BuffData buff)
        {
            enabled = true;
            this.buff = buff;
            this.fish = fish;
            fish.BuffShowTime();
        }

        public override void SkillFinished()
        {
            fish.BuffShowTimeExit();
            Destroy(this);//destroy immediately
        }
    }
}
