/*
 * Shows one floating currency gain. Init sets the icon, restores the text to full opacity, writes
 * "+" followed by the changed amount from CatchFishDataManager, fires the "show" trigger and plays
 * that currency's sound. TxtFade starts the text fade that FixedUpdate carries out. AnimEnd hides
 * the object and passes its transform to the callback given to Init, which ShipController uses to
 * despawn the item back to its pool.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using PathologicalGames;

namespace CatchFish
{
    public class FishCoinItem : MonoBehaviour
    {
        [SerializeField] private SpriteRenderer imgIcon;
        [SerializeField] private TextMeshPro textMesh;

        private Animator anim;

        /// <summary>
        /// Replaced on every Init and invoked from AnimEnd with this item's transform.
        /// </summary>
        private Action<Transform> OnAnimEnd;

        /// <summary>
        /// True only while the text is fading; Init clears it, and FixedUpdate clears it once alpha
        /// reaches zero.
        /// </summary>
        private bool txtToFade;

        /// <summary>
        /// Alpha lost per second while fading, so at 1.5 the text goes from 1 to 0 in about 0.67 s.
        /// </summary>
        public float speed = 1.5f;

        private void Awake()
        {
            anim = GetComponent<Animator>();
        }

        public void Init(int currencyType, Action<Transform> onAnimEnd)
        {
            imgIcon.sprite = Utility.GetCurrencyIcon(currencyType);

            // A pooled item can come back with alpha left at zero by an earlier fade, so both the
            // flag and the opacity are reset.
            this.txtToFade = false;
            textMesh.color = new Color(textMesh.color.r, textMesh.color.g, textMesh.color.b, 1);

            OnAnimEnd = onAnimEnd;

            textMesh.text = "+" + GetNum(currencyType);

            anim.SetTrigger("show");
            PlaySound(currencyType);
        }

        private static void PlaySound(int currencyType)
        {
            // Any currency type other than 100, 108 and 109 plays no sound.
            switch (currencyType)
            {
                case 100:
                case 108:
                    SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(24).sound);
                    break;
                case 109:
                    SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(213).sound);
                    break;
            }
        }

        /// <summary>
        /// Maps 100 to the changed gold amount, 109 to the changed Zuan amount and 108 to the
        /// changed fish-gold amount. Any other type logs an error and returns an empty string, so
        /// the label shows only "+".
        /// </summary>
        private string GetNum(int currencyType)
        {
            switch (currencyType)
            {
                case 100:
                    return CatchFishDataManager.Instance.ChangedGoldNum.ToString();
                case 109:
                    return CatchFishDataManager.Instance.ChangedZuanNum.ToString();
                case 108:
                    return CatchFishDataManager.Instance.ChangedFishGoldNum.ToString();
            }

            Debug.LogError("未能正确获得此次攻击收益！currencyType：" + currencyType);
            return "";
        }

        public void TxtFade()
        {
            txtToFade = true;
        }

        public void AnimEnd()
        {
            // The object is deactivated before the callback runs, so the receiver gets an already
            // hidden transform.
            gameObject.SetActive(false);
            OnAnimEnd?.Invoke(transform);
        }

        private void Update()
        {
        }

        private void FixedUpdate()
        {
            if (txtToFade)
            {
                // Each tick removes deltaTime * speed, so the last step can push alpha slightly
                // below zero; the next tick sees that and stops.
                var opacity = textMesh.color.a;
                if (opacity <= 0)
                {
                    txtToFade = false;
                    return;
                }

                opacity -= Time.deltaTime * speed;
                textMesh.color = new Color(textMesh.color.r, textMesh.color.g, textMesh.color.b, opacity);
            }
        }
    }
}
