// Stand-in for Unity's UnityEngine.UI.CanvasScaler and GraphicRaycaster: settings kept, nothing scaled or cast.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class CanvasScaler : UIBehaviour
    {
        [SerializeField] private Vector2 m_ReferenceResolution = new Vector2(800, 600);
        [SerializeField] private float m_MatchWidthOrHeight;

        public Vector2 referenceResolution { get { return m_ReferenceResolution; } set { m_ReferenceResolution = value; } }
        public float matchWidthOrHeight { get { return m_MatchWidthOrHeight; } set { m_MatchWidthOrHeight = value; } }
    }

    /// <summary>
    /// Unlike Unity's, it casts nothing.
    /// </summary>
    public class GraphicRaycaster : UIBehaviour
    {
    }
}
