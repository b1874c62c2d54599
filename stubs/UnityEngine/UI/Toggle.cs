// Stand-in for Unity's UnityEngine.UI.Toggle: isOn raises onValueChanged when it changes; a tap flips it.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Toggle : Selectable, IPointerClickHandler
    {
        [System.Serializable]
        public class ToggleEvent : UnityEvent<bool> { }

        [SerializeField] private bool m_IsOn;
        private ToggleEvent m_OnValueChanged = new ToggleEvent();

        public ToggleEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

        public bool isOn
        {
            get { return m_IsOn; }
            set
            {
                if (m_IsOn == value)
                    return;
                m_IsOn = value;
                m_OnValueChanged.Invoke(value);
            }
        }

        /// <summary>A tap flips it, as Unity's toggle outside a group does.</summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (interactable)
                isOn = !isOn;
        }
    }
}
