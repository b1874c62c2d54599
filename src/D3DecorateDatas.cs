/*
 * Wraps one serialized array of decoration slots. Max is its length, and DestroyItemGo hides the
 * slot at a given index.
 */
using DG.Tweening;
using UnityEngine;

[System.Serializable]
public class D3DecorateDatas
{
    [SerializeField] private D3DecorateData[] gezi1;
    public D3DecorateData[] Gezi1
    {
        get { return gezi1; }
    }

    public int Max
    {
        get { return Gezi1.Length; }
    }

    private D3DecorateData[] GetD3Decorate(int type)
    {
        return gezi1;
    }

    public void DestroyItemGo(int index)
    {
        // GetD3Decorate returns gezi1 for every type, so all five passes deactivate the same
        // slot's child.
        for (var i = 1; i < 6; i++)
        {
            GetD3Decorate(i)[index].DestroyItemGo();
        }
    }
}
