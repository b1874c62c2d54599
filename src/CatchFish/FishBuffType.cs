/*
 * Named byte codes for fish buff types, held as constants so that other code can compare buff
 * types by name; the values are not consecutive.
 */
using UnityEngine;

namespace CatchFish
{
    public class FishBuffType
    {
        public const byte None = 0;
        public const byte AddEnergy = 2;
        public const byte SubEnergyOnAttack = 15;
        public const byte SubEnergyOnKill = 3;
        public const byte BeenAttak = 10;
        public const byte Angry = 4;
        public const byte Confusion = 5;
        public const byte RunAway = 6;

        public const byte PenMo = 14;
        public const byte DianDan = 16;
        public const byte YuEr = 17;
        public const byte YuWang = 18;

    }
}
