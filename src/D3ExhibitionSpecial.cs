/*
 * An exhibition variant that swaps content in directly. Decorations always go to slot 0, and
 * deleting fish destroys every child under every fish slot.
 */
using UnityEngine;
using UnityEngine.Serialization;
using DG.Tweening;

public class D3ExhibitionSpecial : D3Exhibition
{
    public GameObject[] hideGos;

    /// <summary>
    /// This Start only sets up the visit points.
    /// </summary>
    void Start()
    {
        InitVisitPoint();
    }


    public void CreateSpecialFish(int fishId, int index = 0)
    {
    }

    public void DeleteSpecialFish()
    {
        for (int i = 0; i < FishDatas.Length; i++)
        {
            Utility.DestoryAllChild(FishDatas[i].Trans);
        }
    }

    public void CreateSpecialDecorate(int itemId)
    {
        int index = 0;
        ShowDecorateItem(index, itemId);
    }

    public void DeleteSpecialDecorate()
    {
        int index = 0;
        DestroyDecorateItem(index);
    }
}
