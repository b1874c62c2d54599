/*
 * Moves one exhibition fish through an endless series of legs. Start reads the fish's speed
 * factor, places the fish and starts the first leg through FishMove. waitNum tracks each leg: -1
 * before the first, 0 while moving, and 1 once FishMove's completion callback fires; Update starts
 * a new leg whenever it is not 0. Area mode wanders to random points in random areas, while Patrol
 * mode alternates between areas 0 and 1, so it needs at least two areas. Init must run before
 * Start, as D3ExhFishData.ShowFish does right after AddComponent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class D3ExhibitionFish : ObjectBase
{
    [SerializeField] private int itmeID;

    public int ItmeID
    {
        get { return itmeID; }
    }

    [SerializeField] private MoveType type;

    [SerializeField] private D3FishMoveArea[] patrols;

    public enum MoveType
    {
        Area,
        Patrol
    }

    private FishMove fishMove;
    private FishItemData fishData;

    float speedMin;
    float speedMax;

    void Start()
    {
        fishData = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(ItmeID);
        // Both speed bounds scale by the fish's speedGang, and each leg draws its speed between
        // them.
        speedMin = SingleTonBase<D3SceneManager>.Instance.FishSpeedMin * fishData.speedGang;
        speedMax = SingleTonBase<D3SceneManager>.Instance.FishSpeedMax * fishData.speedGang;


        fishMove = Trans.GetComponent<FishMove>();
        fishMove.isCatchScene = false;
        Vector3 pos = Vector3.zero;
        switch (type)
        {
            case MoveType.Area:
                pos = patrols[UnityEngine.Random.Range(0, patrols.Length)].GetPos();
                // Keeps the fish's own height; only x and z come from the area.
                pos = new Vector3(pos.x, Trans.position.y, pos.z);
                Trans.position = pos;
                if (fishMove != null)
                {
                    MoveTo();
                }

                break;
            case MoveType.Patrol:

                // Starts in one of the two patrol areas at random; moveToid then points at the
                // other, so the first leg crosses to it.
                moveToid = UnityEngine.Random.Range(0, 2);
                pos = patrols[moveToid].GetPos();
                pos = new Vector3(pos.x, Trans.position.y, pos.z);
                Trans.position = pos;
                moveToid++;
                if (moveToid > 1)
                {
                    moveToid = 0;
                }

                if (fishMove != null)
                {
                    MoveToPatrol();
                }

                break;
        }
    }


    int waitNum = -1;

    public void Init(D3ExhFishData data, int fishid)
    {
        itmeID = fishid;
        type = data.MoveType;
        patrols = data.Patrols;
    }

    private void MoveTo()
    {
        Vector3 pos = patrols[UnityEngine.Random.Range(0, patrols.Length)].GetPos();
        // While the guide is unfinished, x is drawn 30 to 80 percent of the way from point 1 to
        // point 2 of area 0, so that area needs at least three points. For example, x values 0 and
        // 10 give 3 to 8.
        if (SingleTonBase<GuideManager>.Instance.IsComplete)
        {
            pos = new Vector3(pos.x, Trans.position.y, pos.z);
        }
        else
        {
            float x = patrols[0].pointList[1].position.x +
                      (patrols[0].pointList[2].position.x - patrols[0].pointList[1].position.x) *
                      UnityEngine.Random.Range(0.3f, 0.8f);
            pos = new Vector3(x, Trans.position.y, pos.z);
        }

        // Marks the leg as running; the callback sets 1 so that Update starts the next leg.
        waitNum = 0;

        fishMove.Speed = UnityEngine.Random.Range(speedMin, speedMax);
        fishMove.MoveTo(pos, () => { waitNum = 1; });
    }

    private void MoveToPatrol()
    {
        Vector3 pos = patrols[moveToid].GetPos();
        pos = new Vector3(pos.x, Trans.position.y, pos.z);
        // Flips between 0 and 1 so that successive legs alternate between the two areas.
        moveToid++;
        if (moveToid > 1)
        {
            moveToid = 0;
        }

        waitNum = 0;
        fishMove.Speed = UnityEngine.Random.Range(speedMin, speedMax);
        fishMove.MoveTo(pos, () => { waitNum = 1; });
    }

    IEnumerator MoveEnd()
    {
        yield return null;
        switch (type)
        {
            case MoveType.Area:
                MoveTo();
                break;
            case MoveType.Patrol:
                MoveToPatrol();

                break;
        }
    }

    private bool isOpen = false;

    public bool IsOpen
    {
        get { return isOpen; }
    }

    public void Open()
    {
        isOpen = true;
        this.gameObject.SetActive(true);
    }

    public void Close()
    {
        isOpen = false;
        this.gameObject.SetActive(false);
    }

    int moveToid = 0;

    private void Update()
    {
        if (waitNum != 0)
        {
            switch (type)
            {
                case MoveType.Area:
                    MoveTo();
                    break;
                case MoveType.Patrol:
                    MoveToPatrol();

                    break;
            }
        }
    }
}
