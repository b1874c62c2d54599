// Stand-in for Unity's UnityEngine.RectTransform: a Transform with a UI rectangle (anchors, pivot, size).
using System;

namespace UnityEngine
{
    public sealed class RectTransform : Transform
    {
        public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }

        private Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        private Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
        private Vector2 m_SizeDelta = new Vector2(100f, 100f);
        private Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

        internal RectTransform() { }

        public Vector2 anchorMin { get { return m_AnchorMin; } set { m_AnchorMin = value; } }
        public Vector2 pivot { get { return m_Pivot; } set { m_Pivot = value; } }
        public Vector2 sizeDelta { get { return m_SizeDelta; } set { m_SizeDelta = value; } }

        /// <summary>Here the local position of the pivot (anchors are not applied to the position).</summary>
        public Vector2 anchoredPosition
        {
            get { return new Vector2(m_LocalPosition.x, m_LocalPosition.y); }
            set { m_LocalPosition = new Vector3(value.x, value.y, m_LocalPosition.z); }
        }
        public Vector3 anchoredPosition3D { get { return m_LocalPosition; } set { m_LocalPosition = value; } }

        /// <summary>Size: the parent's size times the anchor span, plus sizeDelta (the screen for a root).</summary>
        public Rect rect
        {
            get
            {
                Vector2 size = m_SizeDelta;
                Vector2 span = m_AnchorMax - m_AnchorMin;
                if (span.x != 0f || span.y != 0f)
                {
                    RectTransform p = parent as RectTransform;
                    Vector2 parentSize = (object)p == null ? new Vector2(Screen.width, Screen.height) : p.rect.size;
                    size += Vector2.Scale(parentSize, span);
                }
                return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
            }
        }

        internal void CopyRectFrom(RectTransform other)
        {
            m_AnchorMin = other.m_AnchorMin; m_AnchorMax = other.m_AnchorMax; m_SizeDelta = other.m_SizeDelta; m_Pivot = other.m_Pivot;
        }
    }
}
