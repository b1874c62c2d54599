/*
 * Loads seven prefabs from Resources asynchronously when the object starts and instantiates each
 * one under this object as it arrives. A shared counter detects the last arrival. That coroutine
 * then unloads the Start scene, frees unused assets, marks loading complete on AquariumMainGame,
 * enables the objects in gob and starts background music.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoadController : MonoBehaviour
{
    /// <summary>
    /// 根据分布场景素材有多个数据
    /// </summary>
    string[] sceneNames = new string[]
    {
        "Scene/Scene_1",
        "Scene/Scene_2",
        "Scene/Scene_3",
        "Scene/Scene_4",
        "Scene/Scene_5",
        "Scene/Scene_6",
        "Scene/Scene_10"
    };

    [SerializeField] private GameObject[] gob;

    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < sceneNames.Length; i++)
        {
            // All loads start in the same frame and run at the same time, so instances are
            // parented in the order their loads finish.
            StartCoroutine(LoadScene(sceneNames[i]));
        }
    }

    /// <summary>
    /// 记录已加载场景的数量
    /// </summary>
    private int numCount = 0;
    /// <summary>
    /// 加载场景并实例化
    /// </summary>
    /// <param name="sceneName">类型</param>
    /// <returns></returns>
    private IEnumerator LoadScene(string sceneName)
    {
        //加载GameObject
        var r = Resources.LoadAsync<GameObject>(sceneName);

        yield return r;
        //加载完成之后实例化Prefab便成功载入Prefab场景
        Instantiate(r.asset as GameObject, transform);
        // Coroutines run on the main thread, so the increment needs no locking. The check below
        // passes once, when the seventh load has finished.
        numCount++;
        //加载完成后调用异步方法卸载此后无用的资源
        if (numCount == sceneNames.Length)
        {
            //异步加载卸载Scene/Start上的内容
            SceneManager.UnloadSceneAsync("Start");
            // Waiting here means SceneLoadComplete and the gob objects are set only after unused
            // assets have been freed.
            yield return Resources.UnloadUnusedAssets();
            //加载完成标志
            AquariumMainGame.Instance.SceneLoadComplete = true;
            for (int i = 0; i < gob.Length; i++)
            {
                gob[i].SetActive(true);
            }
            //开启背景音乐
            SingleTonBase<AudioController>.Instance.BGMPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(6).sound);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
