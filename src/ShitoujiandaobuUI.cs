using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Only holds button references; nothing is wired up in this class.
/// </summary>
public class ShitoujiandaobuUI : MonoBehaviour
{
    [SerializeField]
    private Button btn_ad;
    [SerializeField]
    private Button btn_shitou;
    [SerializeField]
    private Button btn_jiandao;
    [SerializeField]
    private Button btn_bu;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
