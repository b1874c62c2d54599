/*
 * Base component for 3D scenes. It holds serialized anchors and a scene ID, and loads room
 * settings from that ID the first time they are read. In each LateUpdate where this is the shown
 * scene, it sorts the visitors in Visitors by z, sets their sprite order and, for scene 1002,
 * scales them by depth. Subclasses override the empty virtual hooks.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class D3SceneBase : ObjectBase
{
    [SerializeField]
    Transform tl;
    [SerializeField]
    Transform tr;
    [SerializeField]
    Transform tu;
    [SerializeField]
    Transform td;

    [SerializeField]
    int sceneID;

    [SerializeField]
    Transform[] pos;

    public Transform Tl
    {
        get
        {
            return tl;
        }
    }
    public Transform Tr
    {
        get
        {
            return tr;
        }
    }
    public Transform Tu
    {
        get
        {
            return tu;
        }
    }
    public Transform Td
    {
        get
        {
            return td;
        }
    }
    public int SceneID
    {
        get
        {
            return sceneID;
        }
    }
    public Transform[] Pos
    {
        get
        {
            return pos;
        }
    }

    private RoomData roomData;

    public RoomData RoomData
    {
        get
        {
            // Looked up once from SceneID and cached; a null result is looked up again on the next
            // access.
            if (roomData == null)
            {
                roomData = DataManagerBase<RoomDataManager, RoomVO>.Instance.GetRoomData(SceneID);
            }
            return roomData;
        }
    }

    public List<D3Visitor> Visitors { get => visitors; set => visitors = value; }

    private List<D3Visitor> visitors = new List<D3Visitor>();

    public virtual void StartInit(System.Action end)
    {

    }

    public virtual void ShowBuyEffect(bool show = true)
	{

	}

    public virtual void HideInOutGo(bool show)
    {

    }

    public virtual void CameraSize() 
    { 
    
    }

    private void LateUpdate()
    {
        if (Visitors.Count > 1 && SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID == SceneID)
        {
            // Larger z sorts first, and equal z puts the smaller ID first. The index after sorting
            // becomes the sprite order, so visitors with smaller z get higher values.
            visitors.Sort((a, b) =>
            {
                if (b.Trans.position.z < a.Trans.position.z)
                    return -1;
                if (b.Trans.position.z > a.Trans.position.z)
                    return 1;
                if (b.ID > a.ID)
                    return -1;
                return 1;
            });
            for (int i = 0; i < visitors.Count; i++)
            {
                if (visitors[i].IsYuyue)
                {
                    // Yuyue visitors get 17000+i and the rest 18000+i, so with fewer than 1000
                    // visitors every yuyue visitor gets a lower value than every other one.
                    visitors[i].SetSpriteLayer(17000 + i);
                }
                else
                {
                    visitors[i].SetSpriteLayer(18000 + i);
                }

                if (sceneID == 1002)
                {
                    // Scale grows linearly as z falls. The divisor is 2.92, so at z = -99.2 the
                    // scale is 0.6 × roleScale and at z = -102.12 it is exactly roleScale.
                    float _scale = (RoomData.roleScale) * ((-99.2f - visitors[i].Trans.position.z) / (99.2f + -96.28f)) * 0.4f + RoomData.roleScale * 0.6f;
                    visitors[i].Trans.localScale = new Vector3(_scale, _scale, _scale);
                }
            }
        }
    }
}
