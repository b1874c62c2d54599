/*
 * Activity-mode version of the catch-fish stage screen. It calls controller.ActivityRemoveEvents
 * after loading data, shows no fish guide, and opens the activity end screen instead of the normal
 * one.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace CatchFish
{
    public class CatchFishActivityUI: CatchFishUI
    {
        protected override void ShowData()
        {
            InitData();
            controller.ActivityRemoveEvents();
        }

        /// <summary>
        /// 不需要显示鱼指南
        /// </summary>
        /// <param name="open"></param>
        public override void OpenFishGuide(bool open)
        {
        }

        protected override void ShowEndUI()
        {
            UIWindowManager.Instance.GetUI("CacthFishActivityGameEndUI").Open();
        }
    }
}
