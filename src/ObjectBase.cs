/*
 * Base behaviour that caches its Transform, GameObject and RectTransform on first access, so later
 * reads skip the lookup.
 */
using UnityEngine;

public class ObjectBase : MonoBehaviour
{
    private Transform trans;

    public Transform Trans
    {
        get
        {
            if (trans == null)
            {
                trans = gameObject.transform;
            }
            return trans;
        }
    }

    private GameObject go;
    public GameObject MyGo
    {
        get
        {
            if (go == null)
            {
                go = gameObject;
            }
            return go;
        }
    }

    private RectTransform rectTrans;
    public RectTransform RectTrans
    {
        get
        {
            if (rectTrans == null)
            {
                // On objects without a RectTransform this stays null, and the lookup repeats on
                // every access.
                rectTrans = gameObject.GetComponent<RectTransform>();
            }
            return rectTrans;
        }
    }
}
