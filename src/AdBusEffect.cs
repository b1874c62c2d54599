/*
 * Each time the object is enabled, fades the bus image in over 1.5 seconds while a sound plays.
 * After the fade, a loading screen is shown, and its callback deactivates this object and hides
 * the loading screen.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class AdBusEffect : MonoBehaviour
{
    [SerializeField] Image bus;

    private void Start()
    {
    }
    private void OnEnable()
    {
        bus.color = new Color(1, 1, 1, 0);
        bus.DOFade(1, 1.5f).OnComplete(() =>
          {
              UIWindowManager.Instance.loadSceneShow(() =>
              {
                  gameObject.SetActive(false);
                  UIWindowManager.Instance.loadSceneHide();
              }, false);
          });
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(219).sound, 1f, false);
    }

    private void OnDisable()
    {
        if (gameObject.activeInHierarchy)
        {
            gameObject.SetActive(false);
        }
    }
    private void Update()
    {
    }
}
