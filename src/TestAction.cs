/*
 * A plain class whose coroutine, once started by a MonoBehaviour, waits five seconds and then logs
 * an error.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TestAction
{
    public IEnumerator Test()
    {
        yield return new WaitForSeconds(5);
        Debug.LogError("ssssssssssssssssssss");
    }
}
