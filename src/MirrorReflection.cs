using UnityEngine;
using System.Collections;

[ExecuteInEditMode] // Make mirror live-update even when not in play mode
public class MirrorReflection : MonoBehaviour
{
    /// <summary>
    /// 渲染反射图像时禁用所有像素灯光
    /// </summary>
    public bool m_DisablePixelLights = true;
    public int m_TextureSize = 256;
    public float m_ClipPlaneOffset = 0.07f;

    public LayerMask m_ReflectLayers = -1;

    // 反射图像的偏移量
    public Vector3 m_offsetReflect = Vector3.zero;

    //用于存放为镜子创建的临时镜头
    private System.Collections.Hashtable m_ReflectionCameras = new Hashtable();

    private RenderTexture m_ReflectionTexture;
    private int m_OldReflectionTextureSize;

    /// <summary>
    /// Static so that a mirror seen by the reflection camera does not start a nested reflection
    /// render; shared by all mirrors.
    /// </summary>
    private static bool s_InsideRendering;

    void OnWillRenderObject()
    {
        Renderer rend = GetComponent<Renderer>();
        // Without a visible renderer and material there is nothing to receive the texture.
        if (!enabled || !rend || !rend.sharedMaterial || !rend.enabled)
        {
            return;
        }

        Camera cam = Camera.current;
        if (!cam)
        {
            return;
        }
        if (s_InsideRendering)
        {
            return;
        }
        // Every exit after this point must clear the flag, or no mirror renders again.
        s_InsideRendering = true;
        Camera reflectionCamera;
        CreateMirrorObjects(cam, out reflectionCamera);
        Vector3 pos = transform.position;//发射面Position
        Vector3 normal = transform.up;
        // Saved before the change so it can be put back after the reflection render.
        int oldPixelLightCount = QualitySettings.pixelLightCount;
        if (m_DisablePixelLights)
        {
            QualitySettings.pixelLightCount = 0;
        }
        UpdateCameraModes(cam, reflectionCamera);//对新生成的反射摄像机进行属性赋值
        //上面和下面开始计算  镜面点反射插值
        // Render reflection
        // Reflect camera around reflection plane
        float d = -Vector3.Dot(normal, pos) - m_ClipPlaneOffset;
        Vector4 reflectionPlane = new Vector4(normal.x, normal.y, normal.z, d);

        Matrix4x4 reflection = Matrix4x4.zero;
        CalculateReflectionMatrix(ref reflection, reflectionPlane, m_offsetReflect);//计算反射矩阵
        Vector3 oldpos = cam.transform.position;
        Vector3 newpos = reflection.MultiplyPoint(oldpos);
        // Reflection is applied before the view, so the camera sees the world mirrored through the
        // plane.
        reflectionCamera.worldToCameraMatrix = cam.worldToCameraMatrix * reflection;
        // Setup oblique projection matrix so that near plane is our reflection
        // plane. This way we clip everything below/above it for free.
        Vector4 clipPlane = CameraSpacePlane(reflectionCamera, pos, normal, 1.0f);
        Matrix4x4 projection = cam.CalculateObliqueMatrix(clipPlane);

        reflectionCamera.projectionMatrix = projection;
        // Layer 4 is always left out, whatever m_ReflectLayers holds.
        reflectionCamera.cullingMask = ~(1 << 4) & m_ReflectLayers.value; // never render water layer
        reflectionCamera.targetTexture = m_ReflectionTexture;
        // A mirrored view flips triangle winding, so culling is inverted for this render only and
        // reset at once after.
        GL.invertCulling = true;
        reflectionCamera.transform.position = newpos;
        Vector3 euler = cam.transform.eulerAngles;
        //反射image旋转的时候需要转动的轴 传入方式为（x、y、z）
        reflectionCamera.transform.eulerAngles = new Vector3(0, euler.y, euler.z);
        reflectionCamera.Render();
        // The camera is moved back, but the rotation set above stays.
        reflectionCamera.transform.position = oldpos;
        GL.invertCulling = false;
        Material[] materials = rend.sharedMaterials;
        foreach (Material mat in materials)
        {
            // Only materials that declare _ReflectionTex get the texture; the others are left
            // alone.
            if (mat.HasProperty("_ReflectionTex"))
                mat.SetTexture("_ReflectionTex", m_ReflectionTexture);
        }

        // Restore pixel light count
        if (m_DisablePixelLights)
        {
            QualitySettings.pixelLightCount = oldPixelLightCount;
        }

        s_InsideRendering = false;
    }

    void OnDisable()
    {
        if (m_ReflectionTexture)
        {
            DestroyImmediate(m_ReflectionTexture);
            m_ReflectionTexture = null;
        }
        // One hidden reflection camera exists per rendering camera, so all are destroyed here.
        foreach (System.Collections.DictionaryEntry kvp in m_ReflectionCameras)
        {
            DestroyImmediate(((Camera)kvp.Value).gameObject);
        }
        m_ReflectionCameras.Clear();
    }

    private void UpdateCameraModes(Camera src, Camera dest)
    {
        if (dest == null)
        {
            return;
        }
        // set camera to clear the same way as current camera
        dest.clearFlags = src.clearFlags;
        dest.backgroundColor = src.backgroundColor;
        // Only needed for skybox clearing; the reflection camera is always created with a Skybox,
        // so mysky is present for cameras made here.
        if (src.clearFlags == CameraClearFlags.Skybox)
        {
            //memo:可以对比Unity官方Reflective water手册里面的
            Skybox sky = src.GetComponent(typeof(Skybox)) as Skybox;
            Skybox mysky = dest.GetComponent(typeof(Skybox)) as Skybox;
            if (!sky || !sky.material)
            {
                mysky.enabled = false;
            }
            else
            {
                mysky.enabled = true;
                mysky.material = sky.material;
            }
        }
        // update other values to match current camera.
        // even if we are supplying custom camera&projection matrices,
        // some of values are used elsewhere (e.g. skybox uses far plane)
        dest.farClipPlane = src.farClipPlane;
        dest.nearClipPlane = src.nearClipPlane;
        dest.orthographic = src.orthographic;
        dest.fieldOfView = src.fieldOfView;
        dest.aspect = src.aspect;
        dest.orthographicSize = src.orthographicSize;
    }

    // On-demand create any objects we need
    private void CreateMirrorObjects(Camera currentCamera, out Camera reflectionCamera)
    {
        reflectionCamera = null;
        // Reflection render texture
        if (!m_ReflectionTexture || m_OldReflectionTextureSize != m_TextureSize)
        {
            if (m_ReflectionTexture)
            {
                DestroyImmediate(m_ReflectionTexture);
            }
            // Square texture with a 16-bit depth buffer.
            m_ReflectionTexture = new RenderTexture(m_TextureSize, m_TextureSize, 16);
            m_ReflectionTexture.name = "__MirrorReflection" + GetInstanceID();
            m_ReflectionTexture.isPowerOfTwo = true;
            m_ReflectionTexture.hideFlags = HideFlags.DontSave;
            m_OldReflectionTextureSize = m_TextureSize;
        }

        //从预先创建的hashtable中获取名为currentCamera的摄影机 ： 摄影机（包含镜面反射）
        reflectionCamera = m_ReflectionCameras[currentCamera] as Camera;
        // Camera for reflection

        if (!reflectionCamera) // catch both not-in-dictionary and in-dictionary-but-deleted-GO
        {
            GameObject go = new GameObject("Mirror Refl Camera id" + GetInstanceID() + " for " + currentCamera.GetInstanceID(), typeof(Camera), typeof(Skybox)); //创建一个GameObject  
            reflectionCamera = go.GetComponent<Camera>();
            reflectionCamera.enabled = false;//禁用摄影机
            reflectionCamera.transform.position = transform.position;
            reflectionCamera.transform.rotation = transform.rotation;
            reflectionCamera.gameObject.AddComponent<FlareLayer>();//添加镜头光晕组件
            // Hidden and not saved, so edit-mode renders do not leave objects in the scene;
            // OnDisable destroys them.
            go.hideFlags = HideFlags.HideAndDontSave;
            m_ReflectionCameras[currentCamera] = reflectionCamera;
        }
    }

    // Extended sign: returns -1, 0 or 1 based on sign of a
    private static float sgn(float a)
    {
        if (a > 0.0f) return 1.0f;
        if (a < 0.0f) return -1.0f;
        return 0.0f;
    }

    // Given position/normal of the plane, calculates plane in camera space.
    private Vector4 CameraSpacePlane(Camera cam, Vector3 pos, Vector3 normal, float sideSign)
    {
        //计算偏移裁剪平面的点
        Vector3 offsetPos = pos + normal * m_ClipPlaneOffset;//point   反射面Position加乘法线方向1 偏移量 偏移剪裁面 生成新点
        //世界空间转摄像机空间
        Matrix4x4 m = cam.worldToCameraMatrix;//摄像机坐标转换矩阵     
        //计算实际的摄影机空间位置和法线点
        Vector3 cpos = m.MultiplyPoint(offsetPos);
        Vector3 cnormal = m.MultiplyVector(normal).normalized * sideSign;//vector
        // w is chosen so that points on the offset plane give zero.
        return new Vector4(cnormal.x, cnormal.y, cnormal.z, -Vector3.Dot(cpos, cnormal));//vector4  normalize to camera space vector4 w (四维的)
    }


    // Calculates reflection matrix around the given plane
    private static void CalculateReflectionMatrix(ref Matrix4x4 reflectionMat, Vector4 plane, Vector3 m_offsetReflect)
    {
        // Standard reflection about a unit-normal plane: I - 2nn^T, with a translation of -2dn.
        // The normal must be unit length.
        reflectionMat.m00 = (1F - 2F * plane[0] * plane[0]);
        reflectionMat.m01 = (-2F * plane[0] * plane[1]);
        reflectionMat.m02 = (-2F * plane[0] * plane[2]);
        // m_offsetReflect is added to the normal only in the translation part, shifting the
        // mirrored image; zero gives plain reflection.
        reflectionMat.m03 = (-2F * plane[3] * (plane[0] + m_offsetReflect.x));

        reflectionMat.m10 = (-2F * plane[1] * plane[0]);
        reflectionMat.m11 = (1F - 2F * plane[1] * plane[1]);
        reflectionMat.m12 = (-2F * plane[1] * plane[2]);
        reflectionMat.m13 = (-2F * plane[3] * (plane[1] + m_offsetReflect.y));

        reflectionMat.m20 = (-2F * plane[2] * plane[0]);
        reflectionMat.m21 = (-2F * plane[2] * plane[1]);
        reflectionMat.m22 = (1F - 2F * plane[2] * plane[2]);
        reflectionMat.m23 = (-2F * plane[3] * (plane[2] + m_offsetReflect.z));

        reflectionMat.m30 = 0F;
        reflectionMat.m31 = 0F;
        reflectionMat.m32 = 0F;
        reflectionMat.m33 = 1F;
    }
}
