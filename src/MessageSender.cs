/*
 * Sends one protobuf command per component as an HTTP POST and hands the reply to a callback.
 * SendRequest starts the SendMessage coroutine, which locks the UI except for four commands, posts
 * the serialized message with cmd, token, uuid and length headers, then reopens the UI. It then
 * builds a ResponseMessage for the handler, passes null for a failed logout, or disconnects
 * everything. Token, Uuid and Url are static, so every sender shares them, and each sender's
 * GameObject is destroyed after its single request.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Networking;
using Google.Protobuf;

public class ResponseMessage
{
    public int status;
    public byte[] data;
    public static class Types { public enum State { Successful = 0 } }
}

public class MessageSender : MonoBehaviour
{
    private static string _url = "http://192.168.71.105:7773/";

    /// <summary>
    /// Set just before each send, so with several requests in flight it holds the most recently
    /// sent command.
    /// </summary>
    public static short currentCmd;

    public static string Token { get; set; }
    public static string Uuid { get; set; }

    public static string Url
    {
        get { return _url; }
        set { _url = "https://" + value; }
    }

    /// <summary>
    /// Set only by Dispose; once true, the coroutine skips the handler, the error handling and its
    /// own Destroy when the request returns.
    /// </summary>
    private bool dispose;

    public void SendRequest(short cmd, IMessage message, System.Action<ResponseMessage> handler)
    {
        StartCoroutine(SendMessage(cmd, message, handler));
    }

    IEnumerator SendMessage(short cmd, IMessage message, System.Action<ResponseMessage> handler)
    {
        DebugUtil.Log("####发送消息：" + cmd + Url);
        // The same four commands are excluded again after the request returns, so every Lock is
        // paired with an Open.
        if(cmd != (short)MSGCMD.BoxOpenResponse && 
            cmd != (short)MSGCMD.EnterSpaceResponse && 
            cmd != (short)MSGCMD.GetTwatterListResponse &&
            cmd != (short)MSGCMD.StigmataListResponse && // 图鉴数据请求报文 屏蔽服务器遮罩
            UIWindowManager.Instance != null)
        {
            UIWindowManager.Instance.Lock();
        }
        UnityWebRequest request = new UnityWebRequest(Url, "POST")
        {
            timeout = 30,
            downloadHandler = new DownloadHandlerBuffer()
        };
        // A null message or one that serializes to zero bytes leaves length at 0 and attaches no
        // upload handler, so the POST is sent with an empty body.
        int length = 0;
        if (message != null)
        {
            byte[] data = message.ToByteArray();
            length = data.Length;
            if(length != 0)
            {
                request.uploadHandler = new UploadHandlerRaw(data);
            }
        }
        request.SetRequestHeader("cmd", cmd.ToString());
        request.SetRequestHeader("status", "0");
        request.SetRequestHeader("token", Token);
        request.SetRequestHeader("uuid", Uuid);
        request.SetRequestHeader("length", length.ToString());
        currentCmd = cmd;
        yield return request.SendWebRequest();
        if(cmd != (short)MSGCMD.BoxOpenResponse &&
            cmd != (short)MSGCMD.EnterSpaceResponse &&
            cmd != (short)MSGCMD.GetTwatterListResponse &&
            cmd != (short)MSGCMD.StigmataListResponse && // 图鉴数据请求报文 屏蔽服务器遮罩
            UIWindowManager.Instance != null)
        {
            UIWindowManager.Instance.Open();
        }

        if (!dispose)
        {
            if (string.IsNullOrEmpty(request.error))
            {
                DebugUtil.Log("$$$$收到消息："+cmd);
                string statusString = request.GetResponseHeader("status");
                // Only the part after the last comma is parsed, so a header of "0,999" yields 999.
                if(statusString.Contains(","))
                {
                    statusString = statusString.Substring(statusString.LastIndexOf(",") + 1);
                }
                int status = int.Parse(statusString);
                // Status 999 calls Disconnect, which disposes this sender along with every other
                // sender. The handler is never called, and yield break skips the Destroy below.
                if (status == 999)
                {
                    MessageSenderController.Instance.Disconnect();
                    yield break;
                }
                short responseCmd = short.Parse(request.GetResponseHeader("cmd"));
                long serverTime = long.Parse(request.GetResponseHeader("serverTime"));
                // The clock is synced from the reply header before the handler runs, so the
                // handler already sees server-aligned time.
                TimeManager.Instance.SyncTime(serverTime);
                ResponseMessage response = new ResponseMessage()
                {
                    status = status,
                    data = request.downloadHandler.data
                };
                handler.Invoke(response);
            }
            else if (cmd == (short)MSGCMD.LogoutResponse)
            {
                // A failed logout does not disconnect; instead the handler receives null and must
                // handle it.
                DebugUtil.LogError("消息发送异常：" + cmd + " " + request.error);
                handler.Invoke(null);
            }
            else
            {
                // Any other transport error drops every pending request through Disconnect, and
                // this handler is never invoked.
                DebugUtil.LogError("消息发送异常：" + cmd + " " + Url);
                DebugUtil.LogError("网络连接断开！！！" + request.error);
                MessageSenderController.Instance.Disconnect();
            }

            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Sets the flag checked after the request returns, then destroys the host object.
    /// </summary>
    public void Dispose()
    {
        dispose = true;
        Destroy(gameObject);
    }
}
