/*
 * Runs HTTP GET requests as coroutines on a caller-supplied MonoBehaviour and retries them.
 * CreateRequest sets the retry budget, starts DoRequest on that behaviour and records the
 * coroutine under it. DoRequest hands the finished request to the callback; on a network error or
 * a callback exception it spends one retry, waits 2 seconds and runs itself again, nested in the
 * same coroutine. StopRequest stops everything recorded for a behaviour.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class UnityWebRequestHelper : MonoBehaviour
{
    /// <summary>
    /// One static budget for every request: each CreateRequest call overwrites it, and every
    /// failure in any request decrements it.
    /// </summary>
    private static short theNumOfRetry;

    private static readonly Dictionary<MonoBehaviour, List<Coroutine>> runningRequests = new Dictionary<MonoBehaviour, List<Coroutine>>();

    public static void CreateRequest(MonoBehaviour mono, string url, System.Action<UnityWebRequest> callBack, short numOfRetry = 10) 
    {
        theNumOfRetry = numOfRetry;
        List<Coroutine> list;
        if (!runningRequests.TryGetValue(mono, out list))
        {
            list = new List<Coroutine>();
            runningRequests[mono] = list;
        }
        // The coroutine belongs to mono, so Unity ends it if mono is destroyed or its GameObject
        // is deactivated.
        list.Add(mono.StartCoroutine(DoRequest(url, callBack)));
    }

    private static IEnumerator DoRequest(string url, System.Action<UnityWebRequest> callBack)
    {
        // Empty url: waits one second, then calls back with null without spending a retry, so
        // callbacks must accept null.
        if (string.IsNullOrEmpty(url))
        {
            DebugUtil.LogError("链接为空：" + url);
            yield return new WaitForSeconds(1);
            callBack?.Invoke(null); 
            yield break;
        }
        DebugUtil.Log("链接地址：" + url);
        // Budget exhausted: ends without calling back. With the default 10, attempts run at
        // budgets 10 down to 1, so ten requests are sent before giving up.
        if (theNumOfRetry <= 0)
        {
            yield break; //retry times use up
        }

        // The request is disposed when this block exits, after the callback and any nested retry,
        // so callbacks must read what they need before returning.
        using (UnityWebRequest request = UnityWebRequest.Get(url))
        {
            yield return request.SendWebRequest();

            while (!request.isDone && string.IsNullOrEmpty(request.error))
            {
                DebugUtil.LogError("111111111111111");
                yield return null;
            }
            if (string.IsNullOrEmpty(request.error))
            {
                bool exceptionFlag = false;
                // A throwing callback counts as a failed download and triggers a retry of the same
                // url.
                try
                {
                    DebugUtil.LogError("222222222222");
                    callBack?.Invoke(request);
                }
                catch (System.Exception e)
                {
                    DebugUtil.LogError(e.Message);
                    exceptionFlag = true;
                }

                //如果脚本出错很有可能是DLC没有下载完成，等下载完这个DLC就好
                if (exceptionFlag)
                {
                    theNumOfRetry--;
                    DebugUtil.LogError("处理返回数据出错");
                    //重新下载DLC文件
                    yield return new WaitForSeconds(2);
                    yield return DoRequest(url,callBack);
                }
            }
            else
            {
                theNumOfRetry--;
                DebugUtil.LogError("链接下载失败：" + request.error);
                //重新下载DLC文件
                yield return new WaitForSeconds(2);
                yield return DoRequest(url, callBack);
            }
        }
    }




    public static void StopRequest(MonoBehaviour mono)
    {
        // Stops the coroutines started on this behaviour by CreateRequest, including their retries.
        List<Coroutine> list;
        if (runningRequests.TryGetValue(mono, out list))
        {
            foreach (Coroutine c in list)
            {
                if (c != null) mono.StopCoroutine(c);
            }
            runningRequests.Remove(mono);
        }
    }

}
