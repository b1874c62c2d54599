/*
 * A timed game event that spawns one special visitor in a chosen aquarium scene when it opens.
 * Clicking the event's button moves the camera to that visitor, switching scenes first if needed.
 * Open stores the scene in a field, and OnBtnClick reads it, so Open must run before any click.
 */
using System.Collections.Generic;
using UnityEngine;

public class SpecilEvent : GameEventBase
{
    private D3Scene scene;

    public override void Open(long endTime)
    {
        base.Open(endTime);
        scene = GetD3Scene();
        // Activity ids 1, 2 and 3 each spawn a different visitor kind, and any other id spawns
        // nothing.
        switch (activityId)
        {
            case 1:
                SingleTonBase<D3VisitorManager>.Instance.CreateThief(scene);
                break;
            case 2:
                SingleTonBase<D3VisitorManager>.Instance.CreateWanghong(scene);
                break;
            case 3:
                SingleTonBase<D3VisitorManager>.Instance.CreateTuhao(scene);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Prefers rooms 1..RoomID that have at least one visitor with Progress above 0 and picks one
    /// of them at random. For example, with RoomID 3 and progress only in rooms 1 and 3, it returns
    /// room 1 or room 3.
    /// </summary>
    private D3Scene GetD3Scene()
    {
        List<D3Scene> ds = new List<D3Scene>();
        for (int i = 1; i <= AquariumMainGame.Instance.RoomID; i++)
        {
            D3Scene d = SingleTonBase<D3SceneManager>.Instance.GetD3Scene(i) as D3Scene;
            List<D3VisitorData> visitors = d.GetVisitorData();
            for (int j = 0; j < visitors.Count; j++)
            {
                if (visitors[j].Progress>0)
                {
                    ds.Add(d);
                    break;
                }
            } 
        }
        if (ds.Count>0)
        {
            return ds[Random.Range(0, ds.Count)];
        }
        else
        {
            // No room has progress, so any room is picked; Random.Range's int upper bound is
            // exclusive, hence RoomID + 1.
            return SingleTonBase<D3SceneManager>.Instance.GetD3Scene(Random.Range(1, AquariumMainGame.Instance.RoomID + 1)) as D3Scene;
        }
    }

    protected override void OnBtnClick()
    {
        base.OnBtnClick();
        if (SingleTonBase<D3SceneManager>.Instance.ShowScene.SceneID != scene.SceneID)
        {
            SingleTonBase<D3SceneManager>.Instance.SetShowScene(scene.SceneID, true, null);
            // The camera is placed only after the new scene finishes loading, when the visitor can
            // be looked up.
            AquariumMainGame.Instance.OnSceneLoadComplete += ()=> { 
                if (SingleTonBase<D3VisitorManager>.Instance.speicleVisitor != null)
                {
                    SingleTonBase<CameraMove>.Instance.SetCameraPos(SingleTonBase<D3VisitorManager>.Instance.speicleVisitor.Trans.position);
                }
            };
        }
        else
        {
            SingleTonBase<CameraMove>.Instance.MoveTo(SingleTonBase<D3VisitorManager>.Instance.speicleVisitor.Trans.position, null);
        }
    }
}
