/*
 * Base for a fish's own skills. Init looks up the buff from the fish's skill type, stores the fish
 * and end callback, and shows the buff icon. Subclasses drive movement with SetSpeed and end
 * through SkillFinished, which invokes the callback before destroying the component.
 */
using System;
using UnityEngine;

namespace CatchFish
{
    public class FishSkillBase : BuffBase
    {
        protected FishBase fish;
        protected BuffData buff;
        protected Action OnSkillEnd;

        protected virtual void Awake()
        {

        }

        public virtual void Init(FishBase fish, System.Action onSkillEnd)
        {
            enabled = true;
            buff = DataManagerBase<BuffDataManager, BuffVO>.Instance.GetBuffData(fish.FishItemData.skillType);
            this.fish = fish;
            this.OnSkillEnd = onSkillEnd;
            fish.BuffShowTime();
        }

        protected void SetSpeed(float speedFactor)
        {
            fish.SetFishMoveSpeed(speedFactor);
        }

        public override void SkillFinished()
        {
            OnSkillEnd?.Invoke();
            Destroy(this);//destroy immediately
        }

        protected virtual void OnDisable()
        {
            Destroy(this);//解决某些鱼，因为子弹本身打击过慢，造成的多个技能叠加的问题。如乌贼鱼连吃虾米+电蛋，引动墨云持续扎堆生成，这里是不会叠加的。
        }
    }
}
