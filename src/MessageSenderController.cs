/*
 * Acts as a singleton that survives scene loads and owns one child GameObject per pending request.
 * SendMessageToServer does nothing until Connect has been called. SetDisconnect clears that flag
 * and disposes every child sender, and Disconnect also opens the reconnect-failure notice.
 */
using UnityEngine;
public class MessageSenderController : SingleTonBase<MessageSenderController>
{
    private bool connect;
    public bool IsConnect => connect;

    public void Connect()
    {
        connect = true;
    }
 

    protected override void Awake()
    {
        base.Awake();
        DontDestroyOnLoad(gameObject);
    }

    public void SendMessageToServer(short cmd, Google.Protobuf.IMessage message, System.Action<ResponseMessage> handler)
    {
        // Requests made while disconnected are dropped silently, and their handler never runs.
        if (!connect)
            return;
        GameObject go = new GameObject();
        MessageSender sender = go.AddComponent<MessageSender>();
        go.transform.SetParent(transform);
        go.name = "message_" + cmd;
        sender.SendRequest(cmd, message, handler);
    }

    public void SetDisconnect()
    {
        connect = false;
        foreach(var sender in GetComponentsInChildren<MessageSender>())
        {
            sender.Dispose();
        }
    }

    public void Disconnect()
    {
        SetDisconnect();
        NetDisconnect.Instance.Open((int)ErrorCode.ReconnectFail);
    }
}
