/*
 * Fires from OnPress when the cooldown is zero and no prop is selected or in use, and sets hadShot
 * so that the next ShotBullet call only clears the flag instead of firing a second time. Without
 * that flag, ShotBullet fires once the cooldown is over. Every shot restarts _cd from the weapon's
 * initAtkSpeed.
 */
using UnityEngine;
using DG.Tweening;

namespace CatchFish
{
    /// <summary>
    /// Class Weapon1.
    /// </summary>
    public class Weapon1 : WeaponBase
    {
        private bool hadShot;
        public override void OnPress()
        {
            if (_cd > 0)
            {
                return;
            }
            base.OnPress();

            // The base press handling has already run at this point, so a selected or active prop
            // blocks only the shot.
            if (CatchFishUIController.CurPropItem != null || CatchFishUIController.OnUseProp)
            {
                return;
            }

            hadShot = true;
            _cd = this.WeaponData.initAtkSpeed;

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

            _cd = this.WeaponData.initAtkSpeed;

            OnRotate();
            OnFire();

            hadShot = false;
        }

        public override void OnFireAnimPlay()
        {
        }


    }
}
