/*
 * Exposes the gate's world position, and on closing fades every child SpriteRenderer to
 * transparent over 0.8 seconds.
 */
using DG.Tweening;
using UnityEngine;

public class Gate : MonoBehaviour
{
    [SerializeField]
    private Transform gateTrans;

    public Vector3 Position
    {
        get { return gateTrans.position; }
    }

    // Use this for initialization
    void Start()
    {

    }

    public void CloseGate()
    {
        SpriteRenderer[] gates = GetComponentsInChildren<SpriteRenderer>();
        foreach (var item in gates)
        {
            item.DOFade(0, 0.8f);
        }
    }
}
