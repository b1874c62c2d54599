/*
 * Drives a bus from a start point to a stop point over five seconds while the UI is masked and
 * locked. It then reopens the UI and starts a follow-up coroutine. While moving is set, further
 * MoveIn calls return at once.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class Bus : MonoBehaviour
{
    [SerializeField] private Transform startPos;
    [SerializeField] private Transform stopPos;
    [SerializeField] private Transform endPos;
    [SerializeField] private Transform createPos;
    [SerializeField] private Transform bus;
    [SerializeField] AnimationCurve curve;
    [SerializeField] private Transform destroyPos1;
    [SerializeField] private Transform destroyPos2;
    
    private Tween tween;
    
    void Start()
    {
        
    }

    private bool moving;
    public void MoveIn()
    {
        if (moving)
            return;
        moving = true;
        UIWindowManager.Instance.OpenBgMask();
        UIWindowManager.Instance.Lock();
        // Snapping to startPos and killing any older tween make each run start from the same
        // place.
        bus.position = startPos.position;
        if (tween !=null)
            tween.Kill();
        AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(35).sound, 1f, false);
        tween =  bus.DOMove(stopPos.position, 5).OnComplete(()=>
        {
            // The UI window is opened before the mask is closed.
            UIWindowManager.Instance.Open();
            UIWindowManager.Instance.CloseBgMask();
            StartCoroutine(CreateVisitorCoroutine());
        });
    }
    
    private IEnumerator CreateVisitorCoroutine()
    {
       
        yield return null;
    }
}
