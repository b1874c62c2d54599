/*
 * Flies an ink blot from its spawn point to a target in one second. It then parents the blot
 * there, pops it in at a random scale with the given alpha and reports the hit through
 * OnPenMoBuffTrigger. Its lifetime comes from config and starts counting at Init, so the flight
 * time is included before it fades out and destroys itself.
 */
using DG.Tweening;
using System;
using UnityEngine;

namespace CatchFish
{
    public class FishMoji : MonoBehaviour
    {
        [SerializeField] GameObject zidan;
        [SerializeField] SpriteRenderer moji;
        float mojiKeepTime;
        float time = 2;

        private void Awake()
        {
            mojiKeepTime = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(87).configure, System.Globalization.CultureInfo.InvariantCulture);
        }

        public void Init(BuffData buff, Transform target, float alpha)
        {
            time = mojiKeepTime;
            transform.DOMove(target.position, 1f).OnComplete(() =>
            {
                zidan.SetActive(false);
                transform.SetParent(target);
                transform.localScale = Vector3.one;
                // Float Random.Range can return either bound, so the final scale lies from 0.8 to
                // 1.2 inclusive.
                float scale = UnityEngine.Random.Range(0.8f, 1.2f);
                // Alpha is applied with a zero-length fade while the object is still inactive, so
                // the blot appears at its final transparency.
                moji.DOFade(alpha, 0f);
                moji.transform.localScale = Vector3.zero;
                moji.transform.DOScale(scale, 0.2f);
                moji.DOFade(alpha, 0f);
                moji.gameObject.SetActive(true);
                CatchFishScenesController.Instance.OnPenMoBuffTrigger?.Invoke(buff, alpha);
            });
        }


        private void Update()
        {
            time -= Time.deltaTime;
            if (time <= 0)
            {
                moji.DOFade(0, 1).OnComplete(
                    () =>
                    {
                        Destroy(gameObject);
                    });
            }
        }
    }
}
