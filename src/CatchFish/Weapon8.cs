/*
 * Boss weapon that fires on press rather than on release. When the cooldown is ready and no prop
 * is active, OnPress sets hadShot, restarts the cooldown, aims and fires. The next release sees
 * hadShot and only clears it, so one press gives one shot. ShotBullet fires on release only if the
 * press did not already fire and the cooldown has run out.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace CatchFish
{
    /// <summary>
    /// BOSS武器
    /// </summary>
    public class Weapon8 : WeaponBase
    {
        /// <summary>
        /// 松开发射子弹
        /// </summary>
        public override void OnPress()
        {
            // During cooldown the press is ignored completely and base.OnPress is skipped, so
            // onPress is not set and no sight appears.
            if(_cd > 0)
            {
                return;
            }
            base.OnPress();

            // With a prop selected or in use, the press only marks holding and leaves firing to
            // the prop launched on release.
            if(CatchFishUIController.CurPropItem != null || CatchFishUIController.OnUseProp)
            {
                return;
            }

            hadShot = true;
            _cd = WeaponData.initAtkSpeed;
            OnRotate();
            OnFire();
        }

        /// <summary>
        /// 上层已经判断了滑动
        /// </summary>
        protected override void ShotBullet()
        {
            
            onPress = false;
            // Either case skips firing; clearing hadShot here readies the next press-and-release
            // cycle.
            if(_cd > 0 || hadShot)
            {
                hadShot = false;
                return;
            }

            _cd = WeaponData.initAtkSpeed;
            OnRotate();
            OnFire();
            hadShot = false;
        }

        private bool hadShot;

        public override void OnFireAnimPlay()
        {
           
        }
    }
}
