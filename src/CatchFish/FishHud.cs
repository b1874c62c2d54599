/*
 * Shows one status icon over a fish, picking the sprite by hud type and letting a higher type
 * replace a lower one but never the reverse. Init stores the followed transform, ShowHud records
 * the type and reveals the icon after a short delay, and HideHud and DestroySelf deactivate it.
 */
using UnityEngine;

namespace CatchFish
{
    /// <summary>
    /// The numeric value doubles as priority in ShowHud: RareFish (5) outranks all the others, and
    /// NewFish (0) is lowest.
    /// </summary>
    public class FishHudType
    {
        public const short NewFish = 0; //新鱼
        public const short EnergyFish = 1; //能量鱼
        public const short MissionFish = 2; //任务鱼
        public const short TargetFish = 3; //目标鱼
        public const short RewardFish = 4; //可解锁鱼
        public const short RareFish = 5; //稀有鱼
    }

    public class FishHud : MonoBehaviour
    {
        [SerializeField] private SpriteRenderer imgHud;

        [SerializeField, Tooltip("依赖顺序：0：能量鱼 1：任务鱼 2：目标鱼 3：NEW  4：reward  5：rare")]
        private Sprite[] sprHuds;

        private Transform target;
        private int curType = -1;

        //获取当前状态
        public int GetFishHudType()
        {
            return curType;
        }

        private void Awake()
        {
            imgHud.gameObject.SetActive(false);
        }

        public void Init(Transform target)
        {
            this.target = target;
        }

        public void ShowHud(int hudType)
        {
            // Priority check: with curType 3 (target), a request for 1 (energy) is ignored, while
            // 3 again or 5 is accepted. curType starts at -1, so the first request always passes,
            // and hiding does not reset it.
            if (hudType < curType)
            {
                return;
            }

            // The coroutine reveals the icon 0.2 s later, so the sprite assigned below is already
            // in place when it appears.
            StartCoroutine(DelayShow());

            curType = hudType;
            imgHud.sprite = sprHuds[GetSprit()];
        }

        private System.Collections.IEnumerator DelayShow()
        {
            yield return new WaitForSeconds(0.2f);
            imgHud.gameObject.SetActive(true);
        }

        /// <summary>
        /// Maps the hud type to the sprite order given in the tooltip; an unknown type falls back
        /// to index 0.
        /// </summary>
        private int GetSprit()
        {
            int spriteIndex = 0;

            switch (curType)
            {
                case FishHudType.EnergyFish:
                    spriteIndex = 0;
                    break;
                case FishHudType.MissionFish:
                    spriteIndex = 1;
                    break;
                case FishHudType.TargetFish:
                    spriteIndex = 2;
                    break;
                case FishHudType.NewFish:
                    spriteIndex = 3;
                    break;
                case FishHudType.RewardFish:
                    spriteIndex = 4;
                    break;
                case FishHudType.RareFish:
                    spriteIndex = 5;
                    break;
            }

            return spriteIndex;
        }

        public void DestroySelf()
        {
            imgHud.gameObject.SetActive(false);
        }

        public void HideHud()
        {
            imgHud.gameObject.SetActive(false);
        }

        private void Update()
        {
        }
    }
}
