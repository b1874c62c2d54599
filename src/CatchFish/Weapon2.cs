/*
 * Tap-fire weapon. OnPress fires at once when the cooldown is over and no prop is selected or in
 * use, then sets hadShot so the next ShotBullet call returns without firing a second shot.
 * ShotBullet fires only when neither the cooldown nor hadShot blocks it, and every path through it
 * clears hadShot.
 */
using PathologicalGames;
using UnityEngine;

namespace CatchFish
{
    public class Weapon2 : WeaponBase
    {
        private bool hadShot;


        public override void OnPress()
        {
            if (_cd > 0) return;
            base.OnPress();

            if (CatchFishUIController.CurPropItem != null || CatchFishUIController.OnUseProp)
            {
                return;
            }

            hadShot = true;
            
            _cd = WeaponData.initAtkSpeed;
            OnRotate();
            OnFire();
        }

        protected override void ShotBullet()
        {
            onPress = false;
            if (_cd > 0 || hadShot)
            {
                hadShot = false;
                return;
            }

            _cd = WeaponData.initAtkSpeed;
            OnRotate();
            OnFire();
            hadShot = false;
        }

        public override void OnFireAnimPlay()
        {
        }
    }
}
