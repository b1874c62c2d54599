/*
 * Shows one emoji image at a numbered slot for a configured number of seconds, then frees the slot
 * and fades the image out. Awake reads the display time from config entry 87. Init copies that
 * time into the countdown, so Awake must already have run. Init also pops the image in from zero
 * scale and plays a sound. Update counts the time down through the play flag. When the time runs
 * out, it reports the slot index back through the callback given to Init.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace CatchFish
{
    public class FishMojiUI : MonoBehaviour
    {
        [SerializeField]
        private Image imgMoji;
        private int index;
        private System.Action<int> hadDestroy;

        private float time = 2;
        private float mojiKeepTime;
        private bool play;
        void Awake()
        {
            // Invariant culture makes a value like "2.5" parse to 2.5 seconds whatever the device
            // locale is.
            mojiKeepTime = float.Parse(DataManagerBase<ConfigueDataManager,ConfigureVO>.Instance.GetConfigueData(
                87).configure, System.Globalization.CultureInfo.InvariantCulture);
        }

        public void Init(BuffData buff, int pointIndex, float alpha, System.Action<int> hadDestroy)
        {
            play = true;
            time = mojiKeepTime;
            index = pointIndex;
            this.hadDestroy = null;
            this.hadDestroy = hadDestroy;

            // The random factor from 0.8 to 1.2 keeps repeated emojis from all looking the same
            // size.
            float scaleChange = Random.Range(0.8f, 1.2f);
       

            // A zero-length tween sets the alpha right away instead of animating it.
            imgMoji.DOFade(alpha, 0f);
            imgMoji.transform.localScale = Vector3.zero;
            imgMoji.transform.DOScale(scaleChange, 0.2f);
            SingleTonBase<AudioController>.Instance.SoundPlay(
                DataManagerBase<SoundDataManager,SoundVO>.Instance.GetSoundData(62).sound);
        }

        public void HideMoji()
        {
            // Only hides the image; the countdown keeps running and still fires the callback
            // later.
            imgMoji.DOFade(0f, 0f);
        }

        void Update()
        {
            if (play)
            {
                time -= Time.deltaTime;
                if (time <= 0)
                {
                    // Clearing play before invoking means the callback runs once per Init, before
                    // the one-second fade starts.
                    play = false;
                    hadDestroy?.Invoke(index);

                    imgMoji.DOFade(0, 1).OnComplete(() =>
                    {
                        imgMoji.transform.localScale = Vector3.zero;
                        play = false;
                    });
                }
            }
        }
    }
}
