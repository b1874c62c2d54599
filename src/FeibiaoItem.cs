/*
 * Sets its Text to a localized title on Start and stores a localized description in des for other
 * code to read.
 */
using UnityEngine;
using UnityEngine.UI;

public class FeibiaoItem : MonoBehaviour
{
    [SerializeField]
    private int tittleId, desId;

    Text text;
    public string des;

    void Start()
    {
        text = GetComponent<Text>();
        text.text = LanguageDataManager.Instance.GetLanguage(tittleId);
        des = LanguageDataManager.Instance.GetLanguage(desId);
    }

    void Update()
    {
    }
}
