/*
 * Runs a two-leg charge for a fish. It first swims at 80% of the buff speed to the scene's out
 * position, with a stop distance of half a unit. It then swims at full buff speed to an attack
 * point on the ship. There it plays the attack sound, hits the ship, changes energy by the buff's
 * effect value and ends the skill.
 */
using UnityEngine;

namespace CatchFish
{
    /// <summary>
    /// 1200201
    /// 鯊魚死亡時生氣游向海面並衝撞船
    /// </summary>
    public class FishAngry : FishSkillBase
    {
        public override void Init(FishBase fish, System.Action onSkillEnd)
        {
            base.Init(fish, onSkillEnd);
            var remainPos = CatchFishScenesController.Instance.FishAngryBuffOutPos;
            fish.SetFishStopDistance(.5f);
            SetSpeed(buff.speed * .8f);
            fish.MoveTo(remainPos.position, MoveEnd);
        }

        void MoveEnd()
        {
            SetSpeed(buff.speed);
            var attackPos = CatchFishScenesController.Instance.ShipController.GetFishAttackPos();
            fish.MoveTo(attackPos.position, MoveFinished);
        }

        void MoveFinished()
        {
            //鯊魚攻擊聲,(41放大,44攻擊)
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(44).sound, 1f, false);
            CatchFishScenesController.Instance.ShipController.BeenAttack();
            SingleTonBase<CatchFishDataManager>.Instance.EnergyChange(buff.effectValue);
            SkillFinished();
        }

        public override void SkillFinished()
        {
            base.SkillFinished();
            // Unity's Destroy takes effect after the current frame, so this restore still runs
            // after base.SkillFinished has removed the component.
            fish.RestoreFishStopDistance();
        }
    }
}
