using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class CollectMessage : MonoBehaviour
{
    [SerializeField]
    private Text text;
	[SerializeField]
    private Vector3 offset; 

    /// <summary>
    /// Ignored while already showing, so a second call during the 1.5 s rise is dropped.
    /// </summary>
    public void Open(int num)
    {
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
            text.text = num.ToString();
            transform.localPosition = Vector3.zero + offset;
            // Rises 200 units above the offset and hides itself at the end.
            transform.DOLocalMoveY(200 + offset.y, 1.5f).OnComplete(()=> { gameObject.SetActive(false); });
        }
    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
