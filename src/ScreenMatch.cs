using UnityEngine;
using UnityEngine.UI;
public class ScreenMatch : MonoBehaviour
{
    public float heightRate = 0.5f;
    public float widthRate = 0.4f;


    private CanvasScaler canvasScaler;

    // Start is called before the first frame update
    void Start()
    {
        canvasScaler = GetComponent<CanvasScaler>();
        // The reference width/height ratio is compared with the screen's width/height ratio; for
        // example, with a 1080x1920 reference the value is 0.5625.
        float currentRate = canvasScaler.referenceResolution.x / canvasScaler.referenceResolution.y;
        float rate = (float)Screen.width / (float)Screen.height;
        // Screens that are narrower in this comparison use widthRate, the others use heightRate.
        if(rate <= currentRate)
        {
            canvasScaler.matchWidthOrHeight = widthRate;
        }
        else
        {
            canvasScaler.matchWidthOrHeight = heightRate;
        }
        DebugUtil.Log("   currentRate  ===" + currentRate + "  rate=== " + rate+ "canvasScaler.matchWidthOrHeight  " + canvasScaler.matchWidthOrHeight);
    }
}
