/*
 * Popup that offers extra vitality through an ad, capped by AquariumMainGame.AdVitalityLimmitNum.
 * Open enables the button again and picks the label: language entry 259 when no uses remain, 71
 * otherwise. A click with uses left disables the button. AddEnergy requests a vitality gain of the
 * amount from config entry 112. On success it closes the popup, decrements the remaining count,
 * and saves it in PlayerPrefs under a key ending in the player's UUId, so each account keeps its
 * own count.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
namespace CatchFish
{
    public class CatchFishContinueUI : UIBaseView
    {
        [SerializeField]
        private Button btnBgExist;
        [SerializeField]
        private Button btnPlayAd;
        [SerializeField]
        private Text numText;
        private int addEnergy;
        private bool play;
        protected override void Start()
        {
            btnPlayAd.AddListener(PlayAdClick);
            closeBtn.AddListener(Exist);
            btnBgExist.AddListener(Exist);
            // int.Parse with the current culture, so the config value must be a plain whole number
            // or Start throws.
            addEnergy =int.Parse(ConfigueDataManager.Instance.GetConfigueData(112).configure);
        }

        public override void Open()
        {
            base.Open();
            btnPlayAd.interactable = true;
            if(AquariumMainGame.Instance.AdVitalityLimmitNum <= 0)
            {
                numText.text = LanguageDataManager.Instance.GetLanguage(259);
            }
            else
            {
                numText.text = string.Format(LanguageDataManager.Instance.GetLanguage(71));
            }
        }

        private void PlayAdClick()
        {
            // With no uses left a click does nothing and the button stays enabled.
            if(AquariumMainGame.Instance.AdVitalityLimmitNum <= 0)
            {
                return;
            }
            play = false;
            btnPlayAd.interactable = false;
        }

        private void AddEnergy()
        {
            AquariumMainGame.Instance.RequestVitalityUpdate(addEnergy, (bool result) =>
            {
                if (result)
                {
                    Close();
                    // The count is decremented only after the server call reports success, so a
                    // failed request costs no use.
                    AquariumMainGame.Instance.AdVitalityLimmitNum--;
                    PlayerPrefs.SetInt("adVitalityLimmitNum" + AquariumMainGame.Instance.UUId, AquariumMainGame.Instance.AdVitalityLimmitNum);
                }
            });
        }

        private void Exist()
        {
            Close();
        }


    }
}
