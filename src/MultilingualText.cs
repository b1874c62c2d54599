/*
 * Localizes a Text component. Awake treats numeric authored text as a language id and replaces it
 * with the looked-up string, and SetLanguageId can switch to another id later; id 1551 is shown
 * with a leading '@'.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class MultilingualText : MonoBehaviour
{
    Text text;
    int id;

    void Awake()
    {
        text = gameObject.GetComponent<Text>();

        if (int.TryParse(text.text, out id))
        {
            if (id == 1551)
            {
                text.text = '@' + DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(id);
            }
            else
            {
                text.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(id);
            }
        }
    }

    void LanguageChange()
    {
        // Non-numeric authored text leaves id at 0, which TryParse assigns on failure, so this
        // does nothing until SetLanguageId supplies a positive id.
        if (id > 0)
        {
            if (id == 1551)
            {
                text.text = '@' + DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(id);
            }
            else
            {
                text.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(id);
            }
        }
    }

    public void SetLanguageId(int m_Id)
    {
        id = m_Id;
        LanguageChange();
    }

    private void OnDestroy()
    {
    }
}
