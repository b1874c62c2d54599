/*
 * Registers click and drag logging on spr, then steps a coroutine by hand in Start to show what
 * its yields produce.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class UIFallow3DTest : MonoBehaviour {
    public GameObject spr;
	// Use this for initialization
	public void Start () {
        EventTriggerListenerNew.Get(spr).OnClick += OnClick;
        EventTriggerListenerNew.Get(spr).Drag += Drag;
        IEnumerator enumerator = TestCoroution();
        Debug.LogError("00");
        // Calling MoveNext directly neither waits on WaitForEndOfFrame nor enters the nested
        // iterator. All the logs print within Start, and Current shows each WaitForEndOfFrame and
        // finally the TestCoroutine1 enumerator object.
        while (enumerator.MoveNext())
        {
            Debug.LogError("  ---- _____ " + enumerator.Current);
        }
    }



    IEnumerator TestCoroution()
    {
        Debug.LogError("11");
        yield return new WaitForEndOfFrame();
        Debug.LogError("22");
        yield return new WaitForEndOfFrame();
        Debug.LogError("33");
        yield return new WaitForEndOfFrame();
        Debug.LogError("44");
        yield return TestCoroutine1();
    }

    IEnumerator TestCoroutine1()
    {
        yield return new WaitWhile(() =>
         {
             return false;
         });
    }

    private void Drag(float obj)
    {
        Debug.LogError("drag" + obj);
    }

    private void OnClick(GameObject obj)
    {
        Debug.LogError("OnClick" + obj);
    }
}
