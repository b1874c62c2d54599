using UnityEngine;

/// <summary>
/// Scales a particle object to match the canvas height and screen shape.
/// </summary>
public class ParticleMatch : MonoBehaviour
{
    [SerializeField]
    private float height = 144f;
    private Vector3 scale;
    // Start is called before the first frame update
    void Awake()
    {
        scale = transform.localScale;
        var t_Width = 720f; //自动适配的width
        var t_Height = 1280f; //自动适配的height
        float standardRatio = t_Width / t_Height;
        // On screens narrower than 720:1280 the object is shrunk by the ratio; for example, 9:19.5
        // gives 0.4615 / 0.5625, about 0.82.
        if (standardRatio > (float)Screen.width / Screen.height)//屏幕高度大于标准比例
        {

            transform.localScale *= ((float)Screen.width / Screen.height) / standardRatio;//获取标准比例与现有比例的倍数，乘以世界缩放比例，得到缩放后的世界缩放比例
            scale = transform.localScale;


        }
    }

    private void OnEnable()
    {
        RectTransform canvas = GetComponentInParent<RectTransform>();
        // Each time the object is enabled it is rescaled so a canvas height of `height` (144)
        // leaves the base scale unchanged.
        transform.localScale = scale * canvas.rect.height / height;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
