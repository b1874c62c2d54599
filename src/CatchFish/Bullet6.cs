/*
 * A bullet with extra catch handling: when FishCatched returns false it calls OnHitFish,
 * ArmorBreakEffect and the fish's Bullet6Effect, and otherwise it calls only OnHitFish.
 */
using UnityEngine;
namespace CatchFish
{
    public class Bullet6 : BulletBase
    {
        protected override void Awake()
        {
            base.Awake();
        }
        protected override void CatchFishEvent(FishBase fish)
        {
            if (!FishCatched(fish))
            {
                OnHitFish(fishDefenseFloating);
                ArmorBreakEffect(fish);
                fish.Bullet6Effect();
            }
            else
            {
                OnHitFish(fishDefenseFloating);
            }
        }
    }
}
