/*
 * A bullet that steers toward a target transform given in Init. Before each base MoveTo step it
 * turns the arrow toward the target and keeps only the z rotation. Once it catches a fish the
 * target is cleared, so later steps keep the last heading.
 */
using UnityEngine;
namespace CatchFish
{
    /// <summary>
    /// 追踪鱼
    /// </summary>
    public class Bullet7 : BulletBase
    {
        public float speed = 10;
        Transform targetFish;
        bool move;
        public void Init(WeaponData data, Transform fish)
        {
            base.Init(data);
            targetFish = fish;
        }
        protected override void MoveTo()
        {
            if (targetFish != null)
            {
                // LookAt uses Vector3.back as its up vector; zeroing x and y afterwards leaves a
                // flat rotation about z.
                arrow.LookAt(targetFish, Vector3.back);
                arrow.localEulerAngles = new Vector3(0,0,arrow.localEulerAngles.z);
                // Angles from 90 up to 270 are pushed to the nearer bound. For example, 135
                // becomes 90 and 200 becomes 270, while 45 or 300 stay as they are.
                if (arrow.localEulerAngles.z>=90&& arrow.localEulerAngles.z < 180)
                {
                    arrow.localEulerAngles = new Vector3(0, 0, 90);
                }
                if (arrow.localEulerAngles.z >= 180 && arrow.localEulerAngles.z < 270)
                {
                    arrow.localEulerAngles = new Vector3(0, 0, 270);
                }
            }
            base.MoveTo();
        }
        protected override void CatchFishEvent(FishBase fish)
        {
            base.CatchFishEvent(fish);
            targetFish = null;
        }
    }
}
