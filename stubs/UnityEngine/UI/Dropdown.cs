// Stand-in for Unity's UnityEngine.UI.Dropdown: options and value (raising onValueChanged); Show builds the list from the template.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Dropdown : Selectable
    {
        public class OptionData
        {
            public string text { get; set; }
            public Sprite image { get; set; }

            public OptionData(string text) { this.text = text; }
        }

        [System.Serializable]
        public class DropdownEvent : UnityEvent<int> { }

        protected internal class DropdownItem : MonoBehaviour
        {
            [SerializeField] private Text m_Text;
            [SerializeField] private Image m_Image;
            [SerializeField] private Toggle m_Toggle;

            public Text text { get { return m_Text; } set { m_Text = value; } }
            public Image image { get { return m_Image; } set { m_Image = value; } }
            public RectTransform rectTransform { get { return transform as RectTransform; } }
            public Toggle toggle { get { return m_Toggle; } set { m_Toggle = value; } }
        }

        [SerializeField] private RectTransform m_Template;
        [SerializeField] private int m_Value;
        private List<OptionData> m_Options = new List<OptionData>();
        private DropdownEvent m_OnValueChanged = new DropdownEvent();
        [System.NonSerialized] private GameObject m_Dropdown;

        public RectTransform template { get { return m_Template; } set { m_Template = value; } }
        public List<OptionData> options { get { return m_Options; } set { m_Options = value; } }
        public DropdownEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public int value
        {
            get { return m_Value; }
            set
            {
                // With no options this gives 0 and raises onValueChanged if the value was not 0,
                // while Unity then leaves the value alone and raises nothing. Unity also refreshes
                // the shown caption, which this stub skips.
                int v = Mathf.Clamp(value, 0, Mathf.Max(0, m_Options.Count - 1));
                if (m_Value == v)
                    return;
                m_Value = v;
                m_OnValueChanged.Invoke(v);
            }
        }

        public void AddOptions(List<OptionData> options) { m_Options.AddRange(options); }

        /// <summary>Opens the list: a copy of the template (given a Canvas), with one item per option when the template holds an item.</summary>
        public void Show()
        {
            if (!isActiveAndEnabled || !interactable || m_Dropdown != null || m_Template == null)
                return;
            // Only a Canvas is added to the template here. Unity also adds a GraphicRaycaster and
            // a CanvasGroup, and covers the screen with a blocker.
            if (m_Template.GetComponent<Canvas>() == null)
                m_Template.gameObject.AddComponent<Canvas>();
            m_Dropdown = CreateDropdownList(m_Template.gameObject);
            m_Dropdown.transform.SetParent(m_Template.parent, false);
            m_Dropdown.SetActive(true);
            DropdownItem itemTemplate = m_Dropdown.GetComponentInChildren<DropdownItem>(true);
            if (itemTemplate == null)
                return;
            for (int i = 0; i < m_Options.Count; i++)
            {
                DropdownItem item = CreateItem(itemTemplate);
                item.transform.SetParent(itemTemplate.transform.parent, false);
                item.gameObject.SetActive(true);
                if (item.text != null)
                    item.text.text = m_Options[i].text;
                if (item.image != null)
                    item.image.sprite = m_Options[i].image;
                if (item.toggle != null)
                {
                    int index = i;
                    item.toggle.isOn = i == m_Value;
                    item.toggle.onValueChanged.AddListener(on => { value = index; Hide(); });
                }
            }
            itemTemplate.gameObject.SetActive(false);
        }

        public void Hide()
        {
            if (m_Dropdown == null)
                return;
            // The list goes at once here, while Unity first fades it out over 0.15 seconds.
            DestroyDropdownList(m_Dropdown);
            m_Dropdown = null;
        }

        protected virtual GameObject CreateDropdownList(GameObject template) { return Instantiate(template); }
        protected virtual void DestroyDropdownList(GameObject dropdownList) { Destroy(dropdownList); }
        protected virtual DropdownItem CreateItem(DropdownItem itemTemplate) { return Instantiate(itemTemplate); }
    }
}
