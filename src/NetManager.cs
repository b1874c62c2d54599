/*
 * Acts as a lazily created singleton that posts protobuf messages and routes each reply to
 * listeners keyed by the reply's command. Listeners are stored as one combined delegate per key:
 * RegisterListener adds to it, and RemoveListener subtracts from it and drops the key once nothing
 * remains. SendMessage uses a 10-second timeout and the same header set as MessageSender. It
 * dispatches on the cmd header of the reply, not on the command that was sent.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Networking;
using Google.Protobuf;
public class NetManager : MonoBehaviour
{
    private static NetManager _instance;

    private string _token = "";
    private string _uuid = "";
    private string _url = "http://192.168.71.105:7773/";

    /// <summary>
    /// Holds one multicast delegate per response command.
    /// </summary>
    private System.Collections.Generic.Dictionary<short, System.Action<byte[]>> netActions = new System.Collections.Generic.Dictionary<short, System.Action<byte[]>>();

    public string Token
    {
        get { return _token; }
        set { _token = value; }
    }

    public string Uuid
    {
        get { return _uuid; }
        set { _uuid = value; }
    }

    public string Url
    {
        get { return _url; }
        set { _url = value; }
    }

    public static NetManager Instance
    {
        get
        {
            // Created on first access; OnDestroy clears the field, so the next access builds a
            // fresh object with an empty listener table.
            if(_instance == null)
            {
                GameObject go = new GameObject();
                _instance = go.AddComponent<NetManager>();
                go.name = "NetManager";
            }
            return _instance;
        }
    }

    void OnDestroy()
    {
        _instance = null;
    }

    void Update()
    {
        
    }

    public void SendMessageToServer(short cmd, IMessage message)
    {
        StartCoroutine(SendMessage(cmd, message));
    }

    IEnumerator SendMessage(short cmd, IMessage message)
    {
        // Here message is required: it is serialized unconditionally, and its byte count always
        // goes into the length header.
        byte[] data = message.ToByteArray();
        UnityWebRequest request = new UnityWebRequest(Url, "POST") 
        { 
            timeout = 10,
            uploadHandler = new UploadHandlerRaw(data),
            downloadHandler = new DownloadHandlerBuffer()
        };
        request.SetRequestHeader("cmd", cmd.ToString());
        request.SetRequestHeader("status", "0");
        request.SetRequestHeader("token", Token);
        request.SetRequestHeader("uuid", Uuid);
        request.SetRequestHeader("length", data.Length.ToString());
        yield return request.SendWebRequest();

        if(string.IsNullOrEmpty(request.error))
        {
            int status = int.Parse(request.GetResponseHeader("status"));
            short responseCmd = short.Parse(request.GetResponseHeader("cmd"));
            // Replies whose command has no listener are dropped without a log.
            if(netActions.TryGetValue(responseCmd, out System.Action<byte[]> action))
            {
                // Any status other than Success still notifies the listeners, but passes null
                // instead of the body.
                if(status == (int)ErrorCode.Success)
                {
                    action.Invoke(request.downloadHandler.data);
                }
                else
                {
                    action.Invoke(null);
                }
            }
        }
        else
        {
            // Transport errors are only logged; no listener is invoked.
            DebugUtil.LogError("消息发送异常：" + cmd + " " + Url);
        }
    }

    public void RegisterListener(short key, System.Action<byte[]> action)
    {
        if(netActions.TryGetValue(key, out System.Action<byte[]> oldAction))
        {
            // += builds a new delegate on the local copy, so the result has to be written back.
            // Registering the same action twice makes it run twice.
            oldAction += action;
            netActions[key] = oldAction;
        }
        else
        {
            netActions.Add(key, action);
        }
    }

    public void RemoveListener(short key, System.Action<byte[]> action)
    {
        if(netActions.TryGetValue(key, out System.Action<byte[]> oldAction))
        {
            // -= removes the last matching occurrence. When nothing is left the key is removed, so
            // later replies for it are ignored.
            oldAction -= action;
            if(oldAction == null)
            {
                netActions.Remove(key);
            }
            else
            {
                netActions[key] = oldAction;
            }
        }
    }
}
