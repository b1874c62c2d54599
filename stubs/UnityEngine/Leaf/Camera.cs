// Stand-in for Unity's UnityEngine.Camera (and Skybox, FlareLayer, QualitySettings, GL): settings kept, nothing rendered; screen/world conversions are plain projection math.
namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

    public sealed class Camera : Behaviour
    {
        private Matrix4x4 m_WorldToCamera = Matrix4x4.identity;
        private Matrix4x4 m_Projection = Matrix4x4.identity;

        /// <summary>The first enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (Camera camera in FindObjectsOfType<Camera>())
                    if (camera.isActiveAndEnabled && camera.CompareTag("MainCamera"))
                        return camera;
                return null;
            }
        }

        /// <summary>The camera rendering now: none, as nothing renders.</summary>
        public static Camera current { get { return null; } }

        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        /// <summary>
        /// The aspect is fixed from the screen when the camera is made; in Unity it follows the
        /// viewport until it is set.
        /// </summary>
        public float aspect { get; set; } = (float)Screen.width / Screen.height;
        public int pixelWidth { get { return Screen.width; } }
        public int pixelHeight { get { return Screen.height; } }
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; }
        public int cullingMask { get; set; } = -1;
        public RenderTexture targetTexture { get; set; }
        /// <summary>
        /// Both matrices start as identity and never follow the transform, fieldOfView or clip
        /// planes; Unity derives them from those unless they are set.
        /// </summary>
        public Matrix4x4 worldToCameraMatrix { get { return m_WorldToCamera; } set { m_WorldToCamera = value; } }
        public Matrix4x4 projectionMatrix { get { return m_Projection; } set { m_Projection = value; } }

        /// <summary>
        /// clipPlane is ignored and the projection comes back unchanged; Unity returns a projection
        /// whose near plane is replaced by clipPlane.
        /// </summary>
        public Matrix4x4 CalculateObliqueMatrix(Vector4 clipPlane) { return m_Projection; }
        public void Render() { }

        /// <summary>Pixels per world unit at the given distance in front of the camera.</summary>
        private float PixelsPerUnit(float depth)
        {
            if (orthographic)
                return pixelHeight / (2f * orthographicSize);
            return pixelHeight / (2f * depth * Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float ppu = PixelsPerUnit(local.z);
            return new Vector3(pixelWidth * 0.5f + local.x * ppu, pixelHeight * 0.5f + local.y * ppu, local.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float ppu = PixelsPerUnit(position.z);
            Vector3 local = new Vector3((position.x - pixelWidth * 0.5f) / ppu, (position.y - pixelHeight * 0.5f) / ppu, position.z);
            return transform.position + transform.rotation * local;
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 origin = ScreenToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 direction = orthographic ? transform.rotation * Vector3.forward : origin - transform.position;
            return new Ray(origin, direction);
        }
    }

    public sealed class Skybox : Behaviour
    {
        public Material material { get; set; }
    }

    public sealed class FlareLayer : Behaviour
    {
    }

    public static class QualitySettings
    {
        public static int pixelLightCount { get; set; } = 4;
    }

    public static class GL
    {
        public static bool invertCulling { get; set; }
    }
}
