using Framework;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hides the splash logo five seconds after it starts; IsClosed turns true only after the object is
/// deactivated.
/// </summary>
public class LogoClose : MonoBehaviour
{
    // Start is called before the first frame update

    public bool IsClosed { get; set; }
    void Start()
    {
        StartCoroutine(CloseLogo());
    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator CloseLogo()
    {
        AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(201).sound);
        // Sound 201 plays first; the delay is real seconds scaled by Time.timeScale.
        yield return new WaitForSeconds(5);
        gameObject.SetActive(false);
        IsClosed = true;
    }
}
