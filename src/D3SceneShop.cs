/*
 * Shop scene with no loading work: StartInit completes at once, and sizing locks camera moves and
 * fits the orthographic camera to a 1280x720 layout around sceneRoot.
 */
using UnityEngine;

public class D3SceneShop : D3SceneBase
{
    [SerializeField]
    private Transform sceneRoot;

    [SerializeField]
    private D3ExhibitionSpecial d3Exhibition;

    public D3ExhibitionSpecial D3Exhibition { get { return d3Exhibition; } }

    public override void StartInit(System.Action end)
    {
        if (null != end) end();
    }

    public override void CameraSize()
    {
        SingleTonBase<CameraMove>.Instance.LockUIed = true;
        AdaptiveCamera();
    }

    /// <summary>
    /// 摄像机适配
    /// </summary>
    private void AdaptiveCamera()
    {
        Camera camera = SingleTonBase<CameraMove>.Instance.camera;
        // Ratio of the screen to 1280x720. At 2340x1080 it is about 0.82, so the size is about
        // 2.95 and the camera shifts about 0.65 along z. At 1024x768 it is 1.33, so the size stays
        // 3.6 and the camera shifts 1.6 along x.
        float cameraAspect = (camera.pixelHeight * 1280f) / (camera.pixelWidth * 720f);
        if (cameraAspect < 1)
        {
            camera.orthographicSize = 3.6f * cameraAspect;
            SingleTonBase<CameraMove>.Instance.SetCameraPosition(sceneRoot.position - new Vector3(0, 0, (360 - 360 * cameraAspect) * 0.01f));
        }
        else
        {
            camera.orthographicSize = 3.6f;
            SingleTonBase<CameraMove>.Instance.SetCameraPosition(sceneRoot.position - new Vector3((640 - 640 / cameraAspect) * 0.01f, 0, 0));
        }
    }

    private void Update()
    {

    }
}
