/*
 * Moves and zooms a singleton orthographic camera over a ground plane, keeping the view inside
 * edge transforms taken from the current scene. SetMoveRange must run first. It stores the scene
 * and its zoom limits, then AutoCameraRange raycasts screen edges onto layer 10 to measure how far
 * the view reaches and re-clamps the camera. Both MoveTo overloads lock input and mask the UI,
 * tween toward a clamped target, then unmask, run the caller's action and unlock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class CameraMove : SingleTonBase<CameraMove>
{
    [SerializeField] private Camera uiCamera;
    [SerializeField] private AnimationCurve move;
    [SerializeField] float smoothTime = 0.5f;
    
    public Camera camera { get; private set; }

    void Start()
    {

    }

    #region Move

    private bool cameraMove = false;
    private Vector3 lastPosition = Vector3.zero;

    private bool locked = false;
    private int fingerId = -1;

    /// <summary>
    /// Locking also clears the drag flag, so a drag in progress is dropped.
    /// </summary>
    public bool Locked
    {
        get { return locked; }
        set
        {
            locked = value;
            if (locked)
            {
                cameraMove = false;
            }
        }
    }

    private bool cameraScale = false;
    private float scaleDistance = 0;

    private bool lockUIed = false;

    public bool LockUIed
    {
        get { return lockUIed; }
        set
        {
            lockUIed = value;
            if (lockUIed)
            {
                cameraMove = false;
            }
        }
    }

    /// <summary>
    /// These are the orthographic size limits that MoveTo clamps cameraSize to. SetMoveRange
    /// replaces these defaults with the room's values.
    /// </summary>
    private float cameraMin = 6;
    private float cameraMax = 10;

    private float _smoothTime;

    private bool smoothBegain = false;

    private Vector3 smoothDistance;

    protected override void Awake()
    {
        base.Awake();
        camera = GetComponent<Camera>();
        cameraTrans = transform;
        // Toggling the camera object off and then on leaves it active after Awake.
        Hide(true);
        Hide(false);
    }

    public Transform cameraTrans { get; private set; }

    void Update()
    {
    }

    public void Hide(bool hide)
    {
        camera.gameObject.SetActive(!hide);
    }

    private float cameraDis_h;
    private float cameraDis_w;

    private Vector3 position = Vector3.zero;

    private bool moveEnd = false;
    private bool cameraEnd = false;

    /// <summary>
    /// Tweens the orthographic size and the ground position together, and both tweens re-clamp the
    /// position on every update. Move2To waits for both completion flags before unmasking, calling
    /// action and unlocking.
    /// </summary>
    public void MoveTo(Vector3 position, Action action = null, float cameraSize = 6)
    {
        Locked = true;
        UIWindowManager.Instance.SetBgMask(true);
        moveEnd = false;
        cameraEnd = false;
        cameraSize = Mathf.Clamp(cameraSize, cameraMin, cameraMax);
        camera.DOOrthoSize(cameraSize, 0.5f).SetEase(move)
            .OnComplete(() => { cameraEnd = true; })
            .OnUpdate(() => { AutoCameraRange(); });
        move2ToCallback = action;
        var targetPos = GetPosInRange(position);
        float distance = Vector2.Distance(new Vector2(cameraTrans.position.x, cameraTrans.position.z),
            new Vector2(targetPos.x, targetPos.z));

        // Duration is a tenth of the ground distance with a 0.5 second floor: 30 units gives 3
        // seconds and 2 units gives 0.5. Zero distance gives zero.
        distance /= 10;

        Vector3 cameraPos = new Vector3(targetPos.x, cameraTrans.position.y, targetPos.z);
        float duration = distance == 0 ? 0 : Mathf.Max(0.5f, distance);
        cameraTrans.DOMove(cameraPos, duration).SetEase(move)
            .OnComplete(() => { moveEnd = true; })
            .OnUpdate(() => { AutoCameraRange(); });
        StartCoroutine(Move2To());
    }

    private Action move2ToCallback;

    IEnumerator Move2To()
    {
        yield return null;
        // Polls each frame until both the zoom tween and the move tween have completed.
        while (!(moveEnd && cameraEnd))
        {
            yield return null;
        }

        UIWindowManager.Instance.SetBgMask(false);
        move2ToCallback?.Invoke();
        Locked = false;
    }

    /// <summary>
    /// Moves without changing the zoom, with the same 0.5 second minimum. If the clamped target is
    /// already under the camera, it unmasks, calls action and unlocks at once instead of tweening.
    /// </summary>
    public void MoveTo(Vector3 position, Action action = null)
    {
        Locked = true;
        UIWindowManager.Instance.SetBgMask(true);
        var moveToPos = GetPosInRange(position);
        float dis = Vector2.Distance(new Vector2(cameraTrans.position.x, cameraTrans.position.z),
            new Vector2(moveToPos.x, moveToPos.z));

        dis /= 10;
        if (dis == 0)
        {
            UIWindowManager.Instance.SetBgMask(false);
            action?.Invoke();
            Locked = false;
            return;
        }

        Vector3 cameraPos = new Vector3(moveToPos.x, cameraTrans.position.y, moveToPos.z);
        float time = Mathf.Max(0.5f, dis);
        cameraTrans.DOMove(cameraPos, time).SetEase(move).OnComplete(() =>
        {
            UIWindowManager.Instance.SetBgMask(false);
            action?.Invoke();
            Locked = false;
        });
    }

    public Vector3 GetPosBgForScreenPoint(Vector3 screenPoint)
    {
        var point = Vector3.zero;

        // Only colliders on layer 10 are hit, and a miss within 1000 units returns the zero
        // vector.
        int laymask = 1 << 10;

        if (Physics.Raycast(camera.ScreenPointToRay(screenPoint), out RaycastHit hit, 1000, laymask))
        {
            point = hit.point;
        }

        return point;
    }

    public void SetCameraPos(Vector3 position)
    {
        Vector3 cameraPos = new Vector3(position.x, cameraTrans.position.y, position.z);
        cameraPos = GetPosInRange(cameraPos);
        cameraTrans.position = cameraPos;
    }

    /// <summary>
    /// Unlike SetCameraPos, this does not clamp the position to the scene bounds.
    /// </summary>
    public void SetCameraPosition(Vector3 position)
    {
        Vector3 cameraPos = new Vector3(position.x, cameraTrans.position.y, position.z);
        cameraTrans.position = cameraPos;
    }

    /// <summary>
    /// Must run before any clamping, since AutoCameraRange and GetPosInRange read the scene edge
    /// transforms it stores.
    /// </summary>
    public void SetMoveRange(D3SceneBase d3Scene)
    {
        cameraMin = d3Scene.RoomData.cameraMin;
        cameraMax = d3Scene.RoomData.cameraMax;
        this.d3Scene = d3Scene;
        AutoCameraRange();
    }

    private void AutoCameraRange()
    {
        // The ground point under the top middle of the screen gives how far the view reaches in z
        // from the camera. The right-middle point gives the reach in x.
        Vector3 height1 = GetPosBgForScreenPoint(new Vector3(Screen.width * 0.5f, Screen.height));
        cameraDis_h = height1.z - cameraTrans.position.z;
        Vector3 height2 = GetPosBgForScreenPoint(new Vector3(Screen.width, Screen.height * 0.5f));
        cameraDis_w = height2.x - cameraTrans.position.x;

        tl = d3Scene.Tl;
        tr = d3Scene.Tr;
        tu = d3Scene.Tu;
        td = d3Scene.Td;
        cameraTrans.position = GetPosInRange(cameraTrans.position);
    }
    private Transform tl;
    private Transform tr;
    private Transform tu;
    private Transform td;

    private D3SceneBase d3Scene;

    /// <summary>
    /// Clamps x and z so the visible area stays inside the scene edges, leaving y alone. Example:
    /// tl.x -20, tr.x 20 and a reach of 8 give x in -12..12, so 15 becomes 12.
    /// </summary>
    public Vector3 GetPosInRange(Vector3 pos)
    {
        float minX = tl.position.x + cameraDis_w;
        float maxX = tr.position.x - cameraDis_w;
        float minZ = td.position.z + cameraDis_h;
        float maxZ = tu.position.z - cameraDis_h;
        if (pos.x < minX)
        {
            pos = new Vector3(minX, pos.y, pos.z);
        }

        // If the view is wider than the bounds, minX exceeds maxX and this later check wins,
        // leaving x at maxX. The z checks behave the same way.
        if (pos.x > maxX)
        {
            pos = new Vector3(maxX, pos.y, pos.z);
        }

        if (pos.z < minZ)
        {
            pos = new Vector3(pos.x, pos.y, minZ);
        }

        if (pos.z > maxZ)
        {
            pos = new Vector3(pos.x, pos.y, maxZ);
        }

        return pos;
    }

    /// <summary>
    /// Uses the same bounds as GetPosInRange but only reports whether pos already lies inside them,
    /// edges included.
    /// </summary>
    public bool IsPointInRect(Vector3 pos)
    {
        float minX = tl.position.x + cameraDis_w;
        float maxX = tr.position.x - cameraDis_w;
        float minZ = td.position.z + cameraDis_h;
        float maxZ = tu.position.z - cameraDis_h;
        if (pos.x < minX)
        {
            return false;
        }

        if (pos.x > maxX)
        {
            return false;
        }

        if (pos.z < minZ)
        {
            return false;
        }

        if (pos.z > maxZ)
        {
            return false;
        }

        return true;
    }
    #endregion
}
