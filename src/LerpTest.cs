/*
 * An IMGUI test panel whose buttons start LerpUtility coroutines on this object: a material color
 * fade toward white, a five-unit rise along world Y, a rotation, and a counting animation shown in
 * a Text. Each press starts a new coroutine from the current state. Only the counter keeps a
 * handle, so it can cancel its previous run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LerpTest : MonoBehaviour {
    [SerializeField]
    AnimationCurve curve;
    [SerializeField]
    Text txt;
    [SerializeField]
    float duration = 1f;
    Material mt;
    int originNum = 0;
    int endNum = 0;
    IEnumerator enumerator;
    // Use this for initialization
    void Start () {

        mt = GetComponent<MeshRenderer>().material;
    }
	
	void OnGUI () {
        if (GUILayout.Button("变色"))
        {
            StartCoroutine(LerpUtility.FadeOut(mt,Color.white,curve,duration));
        }
        if (GUILayout.Button("移动"))
        {
            StartCoroutine(LerpUtility.MoveTo(transform, new Vector3(transform.position.x, transform.position.y + 5, transform.position.z), curve, duration));
        }
        if (GUILayout.Button("旋转"))
        {
            StartCoroutine(LerpUtility.RotateTo(transform, Quaternion.Euler(transform.forward), curve, duration));
        }
        if (GUILayout.Button("变换"))
        {
            // Each press counts 20 further. The first press animates 0 to 20 and then originNum
            // becomes 20, so the second press animates 20 to 40. The running counter is stopped
            // first so two coroutines never write the Text at once.
            endNum += 20;
            Debug.LogError(" ---------  "+ originNum+"   end:"+ endNum);
            if (enumerator != null)
            {
                StopCoroutine(enumerator);
            }
            enumerator = LerpUtility.ChangeNumTo(txt, originNum, endNum, curve, duration);
            StartCoroutine(enumerator);
            originNum += 20;
        }
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.A))
        {
            Dictionary<int, int> dic = new Dictionary<int, int>();
            dic.Add(1, 1);
            dic.Add(2, 2);
            dic.Add(3, 3);
            dic.Add(4, 4);
            dic.Add(5, 5);
            dic.Add(6, 6);
            List<int> keyList = new List<int>(dic.Keys);
            for (int i = 0; i < keyList.Count; i++)
            {
                Debug.LogError(keyList[i]);
            }
        }
    }
}
