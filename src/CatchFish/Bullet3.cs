/*
 * A bullet whose Init runs the base WeaponData setup and then stores a starting attack and a
 * starting velocity.
 */
using UnityEngine;
namespace CatchFish
{
    public class Bullet3 : BulletBase
    {
        public void Init(WeaponData data, float initAttck, float initVelocity)
        {
            base.Init(data);
            _initAttack = initAttck;
            _initVlocity = initVelocity;
        }
    }
}
