// Stand-in for Unity's renderers (Renderer, SpriteRenderer, MeshRenderer, SkinnedMeshRenderer, LineRenderer): values kept, nothing drawn.
namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material m_Material = new Material();
        [System.NonSerialized] private bool m_OwnMaterial;

        public bool enabled { get; set; } = true;
        public int sortingOrder { get; set; }

        /// <summary>As in Unity, the first read gives this renderer its own copy of the shared material.</summary>
        public Material material
        {
            get
            {
                if (!m_OwnMaterial && sharedMaterial != null)
                    sharedMaterial = new Material(sharedMaterial);
                m_OwnMaterial = true;
                return sharedMaterial;
            }
            set { sharedMaterial = value; m_OwnMaterial = true; }
        }

        public Material sharedMaterial
        {
            get { return m_Material; }
            set { m_Material = value; m_OwnMaterial = false; }
        }

        /// <summary>
        /// Always one element, the sharedMaterial, here; Unity returns every material slot of the
        /// renderer.
        /// </summary>
        public Material[] sharedMaterials { get { return new[] { m_Material }; } }
    }

    public sealed class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public Vector2 size { get; set; }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public sealed class LineRenderer : Renderer
    {
        private Vector3[] m_Positions = new Vector3[0];

        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;

        public int positionCount
        {
            get { return m_Positions.Length; }
            set { System.Array.Resize(ref m_Positions, value); }
        }

        public void SetPosition(int index, Vector3 position) { m_Positions[index] = position; }
    }
}
