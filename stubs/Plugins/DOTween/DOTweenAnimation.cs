// Stand-in for DOTween Pro's DG.Tweening.DOTweenAnimation: a component whose tween is set up in the editor; none is set up here, so its controls have nothing to run.
using UnityEngine;

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        public void DORestart()
        {
        }

        public void DOPlay()
        {
        }

        public void DOPause()
        {
        }
    }
}
