/*
 * A singleton that spawns visitors. Update ticks every per-scene creator in controllers with the
 * frame time, and CreateBusVisitor and AddVisitor add queued spawns to every creator. Start reads
 * the bus count, SankeV, BusV and the comma-separated timeMin,timeMax pair from config. Each
 * Create overload loads a prefab asynchronously from Resources under RolePref, instantiates it
 * under this object and configures it before activation. Hide moves the visitors already spawned
 * under the manager between layers 5 and 0.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class D3VisitorManager : SingleTonBase<D3VisitorManager>
{
    private Dictionary<int, Transform[]> inOutPos = new Dictionary<int, Transform[]>();

    [SerializeField]
    string[] visitors;

    [Header("小偷")]
    [SerializeField]
    string thiefVisitor;

    [Header("网红")]
    [SerializeField]
    string wanghongVisitor;

    [Header("土豪")]
    [SerializeField]
    string tuhaoVisitor;
    public List<D3VisitorCreaterController> controllers = new List<D3VisitorCreaterController>();

    public float SankeV { get; private set; }

    public float BusV { get; private set; }

    private int visitorID;
    /// <summary>
    /// Reading the property advances the counter. Ids run from 1 to 10001: at 10000 it returns
    /// 10001, and the next read wraps to 0 and returns 1.
    /// </summary>
    public int VisitorID
    {
        get
        {
            if (visitorID > 10000)
            {
                visitorID = 0;
            }
            visitorID++;
            return visitorID;
        }
    }

    private int busNum;

    public float timeMin;
    public float timeMax;
    private void Start()
    {
        DebugUtil.Log("D3VisitorManager Start ======= ");
        busNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(91).configure);
        SankeV = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(97).configure, System.Globalization.CultureInfo.InvariantCulture);
        BusV = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(99).configure, System.Globalization.CultureInfo.InvariantCulture);
        // The entry must hold two comma-separated numbers; with no comma, reading str[1] throws.
        var str = DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(100).configure.Split(',');
        timeMin = float.Parse(str[0], System.Globalization.CultureInfo.InvariantCulture);
        timeMax = float.Parse(str[1], System.Globalization.CultureInfo.InvariantCulture);
    }

    private void Update()
    {
        float timeDt = Time.deltaTime;
        for (int i = 0; i < controllers.Count; i++)
        {
            controllers[i].Updata(timeDt);
        }
    }

    /// <summary>
    /// Adds busNum queued bus visitors to every scene's creator, not just one.
    /// </summary>
    public void CreateBusVisitor()
    {
        for (int i = 0; i < controllers.Count; i++)
        {
            controllers[i].waitingCreateBusNum += busNum;
        }
    }

    public void AddVisitor(int createNum)
    {
        for (int i = 0; i < controllers.Count; i++)
        {
            controllers[i].waitingCreateNum += createNum;
        }
    }

    public void CreateThief(D3Scene scene)
    {
        int num = UnityEngine.Random.Range(0, scene.Pos.Length);
        var pos = scene.Pos[num].position;
        num = UnityEngine.Random.Range(0, scene.Pos.Length);
        var endPos = scene.Pos[num].position;
        Create(pos, endPos, new D3ThiefAIController(scene), scene.SceneID, new Vector3(scene.RoomData.roleScale, scene.RoomData.roleScale, scene.RoomData.roleScale), thiefVisitor);
    }

    public void CreateTuhao(D3Scene scene)
    {
        int num = UnityEngine.Random.Range(0, scene.Pos.Length);
        var pos = scene.Pos[num].position;
        num = UnityEngine.Random.Range(0, scene.Pos.Length);
        var endPos = scene.Pos[num].position;
        Create(pos, endPos, new D3TuhaoAIController(scene), scene.SceneID, new Vector3(scene.RoomData.roleScale, scene.RoomData.roleScale, scene.RoomData.roleScale), tuhaoVisitor);
    }

    public void CreateWanghong(D3Scene scene)
    {
        int num = UnityEngine.Random.Range(0, scene.Pos.Length);
        var pos = scene.Pos[num].position;
        num = UnityEngine.Random.Range(0, scene.Pos.Length);
        var endPos = scene.Pos[num].position;
        Create(pos, endPos, new D3WanghongAIController(scene), scene.SceneID, new Vector3(scene.RoomData.roleScale, scene.RoomData.roleScale, scene.RoomData.roleScale), wanghongVisitor);
    }

    private bool hide;
    /// <summary>
    /// Affects only visitors already under this object; visitors created later by the roleId
    /// overload check Hide themselves.
    /// </summary>
    public bool Hide
    {
        get => hide; set
        {
            hide = value;

            if (hide)
            {
                var list = GetComponentsInChildren<D3Visitor>();
                for (int i = 0; i < list.Length; i++)
                {
                    list[i].transform.SetLayer(5);
                }
            }
            else
            {
                var list = GetComponentsInChildren<D3Visitor>();
                for (int i = 0; i < list.Length; i++)
                {
                    list[i].transform.SetLayer(0);
                }
            }
        }
    }
    public D3Visitor speicleVisitor;

    public void Create(Vector3 position, Vector3 destroyPos, D3IAIController aiController, int sceneId, Vector3 scale, int roleId = -1, string visitorName = "", D3Visitor.VisitorType visitorType = D3Visitor.VisitorType.Sanke)
    {
        // Random.Range with ints excludes the upper bound, so any prefab index from 0 to Length-1
        // can be picked.
        var value = roleId == -1 ? UnityEngine.Random.Range(0, visitors.Length) : roleId;
        StartCoroutine(LoadPre(visitors[value], (visitor) =>
        {
            visitor = Instantiate(visitor, transform);
            if (Hide)
            {
                visitor.transform.SetLayer(5);
            }
            visitor.EndPos = destroyPos;
            visitor.visitorType = visitorType;
            visitor.AddAIController(aiController);
            visitor.transform.position = position;
            // Start runs later, before the visitor's first Update, so the AI controller and
            // SceneID assigned around this line are in place when Start uses them.
            visitor.gameObject.SetActive(true);
            visitor.SceneID = sceneId;
            visitor.Trans.localScale = scale;
            if (!string.IsNullOrEmpty(visitorName))
            {
                visitor.gameObject.name = visitorName;
            }
        }));
    }

    /// <summary>
    /// Loads a prefab by name and always sets type Sanke. speicleVisitor ends up holding the most
    /// recently created named visitor.
    /// </summary>
    public void Create(Vector3 position, Vector3 destroyPos, D3IAIController aiController, int sceneId, Vector3 scale, string roleIdName)
    {
        StartCoroutine(LoadPre(roleIdName, (visitor) =>
        {
            visitor = Instantiate(visitor, transform);
            visitor.EndPos = destroyPos;
            visitor.visitorType = D3Visitor.VisitorType.Sanke;
            visitor.AddAIController(aiController);
            visitor.transform.position = position;
            visitor.gameObject.SetActive(true);
            visitor.SceneID = sceneId;
            visitor.Trans.localScale = scale;
            speicleVisitor = visitor;
            DebugUtil.Log("D3Visitor Create =====");
        }));
    }

    /// <summary>
    /// Yielding the ResourceRequest resumes once loading completes. A missing prefab leaves asset
    /// null, and the GetComponent call then throws.
    /// </summary>
    IEnumerator LoadPre(string preName, Action<D3Visitor> action)
    {
        ResourceRequest request = Resources.LoadAsync<GameObject>("RolePref/" + preName);
        yield return request;
        var pre = request.asset as GameObject;
        action?.Invoke(pre.GetComponent<D3Visitor>());
    }

}
