using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 下方的箭头在进度条的位置变化
/// </summary>
public class ProgressArrow : MonoBehaviour
{
    [SerializeField]
    private Image progress;
    [SerializeField]
    private RectTransform rTrans;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Maps fill 0 to 1 onto the bar width centred at 0: on a 400 wide bar, fill 0.25 gives x =
        // -100.
        transform.localPosition = new Vector3((progress.fillAmount-0.5f)*rTrans.rect.width ,0 ,0 );
    }
}
