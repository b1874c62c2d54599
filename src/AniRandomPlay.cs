/*
 * Starts one coroutine per RandomPlay entry; each hides its object, then after every random wait
 * between min and max switches it off and on again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AniRandomPlay : MonoBehaviour
{
    public RandomPlay[] gob;
    void Start()
    {
        for (int i = 0; i < gob.Length; i++)
        {
            StartCoroutine(Play(gob[i]));
        }
    }

    IEnumerator Play(RandomPlay gob)
    {
        if( gob.gob == null)
        {
            Debug.LogError(GetType() + " 随机物体未挂载！");
            yield break;
        }
        gob.gob.SetActive(false);
        while (true)
        {
            yield return new WaitForSeconds(Random.Range(gob.min, gob.max));
            // Turning it off before on makes the object re-run its enable callbacks even when it
            // was already active.
            gob.gob.SetActive(false);
            gob.gob.SetActive(true);
        }
    }
}
