/*
 * An editor test component. Start logs the three CompareTo results (-1, 1, 0), and the Test1
 * context menu entry logs Application paths and settings. A log listener copies the latest
 * message, stack trace and type into inspector fields. The component also logs on pointer clicks
 * and derives from test2, a MonoBehaviour with empty virtual hooks.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;
[DisallowMultipleComponent]
[SelectionBase]
public class Test : test2, IPointerClickHandler
{
    [TextArea]
    public string b;
    /// <summary>
    /// Keeps values saved earlier under the field name a when they are loaded into c.
    /// </summary>
    [FormerlySerializedAs("a")]
    public int c;
    void Start()
    {
        Debug.Log(1.CompareTo(2));
        Debug.Log(2.CompareTo(1));
        Debug.Log(1.CompareTo(1));
    }

    [ContextMenu("Tools/新手/test1")]//右键菜单，
    public void Test1()
    {
        // Each run adds another subscription, so after two runs every log is handled twice. The
        // handler only overwrites fields, so the stored result stays the same.
        Application.logMessageReceived += LogCallback;
        Debug.Log("Application.dataPath: " + Application.dataPath);
        Debug.Log("Application.persistentDataPath: " + Application.persistentDataPath);
        Debug.Log("Application.platform: " + Application.platform);
        Debug.Log("Application.productName: " + Application.productName);
        Debug.Log("Application.installerName: " + Application.installerName);
        Debug.Log("Application.streamingAssetsPath: " + Application.streamingAssetsPath);
        Debug.Log("Application.systemLanguage: " + Application.systemLanguage);
        Debug.Log("Application.targetFrameRate: " + Application.targetFrameRate);
        Debug.Log("Application.temporaryCachePath: " + Application.temporaryCachePath);
        Debug.Log("Application.unityVersion: " + Application.unityVersion);
        Debug.Log("Application.version: " + Application.version);
    }


    void LogCallback(string condition, string stackTrace, LogType type)
    {
        this.condition = condition;
        this.stackTrace = stackTrace;
        this.type = type;
    }

    [TextArea]
    public string condition;
    [TextArea]
    public string stackTrace;
    public LogType type;
    /// <summary>
    /// The validation function for the Test1 menu entry; returning true keeps the entry enabled.
    /// </summary>
    [ContextMenu("Tools/新手/test1", true)]
    public bool Test2() 
    {
        return true;
    }

    [ContextMenu("Context/组建名/菜单名")]
    public void Test3()
    {
    }

    private void OnRenderImage(RenderTexture src, RenderTexture dest)
    {

    }

    public void OnPointerClick(PointerEventData eventData)
    {
        Debug.Log("cccccccccccccccc");
    }
}

public class test2:MonoBehaviour
{
    public virtual void Test11()
    {
        
    }

    void Start()
    {
        Tests();
    }
    void FixedUpdate()
    {

    }
    // Update is called once per frame
    void Update()
    {
    }

    public virtual void Tests()
    {

    }

    void LateUpdate()
    {
      
    }
}
