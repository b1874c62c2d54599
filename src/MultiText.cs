/*
 * At start, Text content that parses as an integer is swapped for the language string of that id.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class MultiText : MonoBehaviour
{
    private Text text;
    void Start()
    {
        text = this.gameObject.GetComponent<Text>();
        int i = 0;
        if (int.TryParse(text.text, out i))
            text.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(i);
    }
}
