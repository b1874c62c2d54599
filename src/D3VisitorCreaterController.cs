/*
 * A per-scene spawn timer. Updata adds elapsed seconds and, each time the total passes a random
 * whole-second interval drawn from the room's tourists range, spawns one visitor. Queued spawns
 * are released separately: one ordinary and one bus visitor per random waitingInterval between the
 * manager's timeMin and timeMax. The ordinary count is seeded from config, and the manager adds
 * more of both kinds. A spawn happens only if some scene visitor data entry has positive Progress.
 */
using System;
using UnityEngine;

public class D3VisitorCreaterController
{
    float time;
    int minTime;
    int maxTime;
    int interval;
    D3Scene scene;
    public int waitingCreateNum;
    public int waitingCreateBusNum;
    float waitingTime;
    float waitingInterval;

    public D3VisitorCreaterController(D3Scene scene)
    {
        time = 0;
        minTime = scene.RoomData.tourists[0];
        maxTime = scene.RoomData.tourists[1];
        this.scene = scene;
        // The int overload excludes maxTime; tourists of [5, 10] gives an interval of 5 to 9 s.
        interval = UnityEngine.Random.Range(minTime, maxTime);
        waitingCreateNum = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(106).configure);
    }
    public void Updata(float t)
    {
        time += t;
        if (time >= interval)
        {
            VisitorCreate();
            interval = UnityEngine.Random.Range(minTime, maxTime);
            time = 0;
        }
        // waitingInterval starts at 0, so the first queued spawn happens on the first update that
        // finds a nonzero queue.
        if (waitingCreateNum > 0 || waitingCreateBusNum > 0)
        {
            waitingTime += t;
            if (waitingTime >= waitingInterval)
            {
                if (waitingCreateNum > 0)
                {
                    waitingCreateNum--;
                    VisitorCreate();
                }
                if (waitingCreateBusNum > 0)
                {
                    waitingCreateBusNum--;
                    VisitorCreate(D3Visitor.VisitorType.Bus);
                }
                waitingTime = 0;
                waitingInterval = UnityEngine.Random.Range(SingleTonBase<D3VisitorManager>.Instance.timeMin, SingleTonBase<D3VisitorManager>.Instance.timeMax);
            }
        }
    }

    void VisitorCreate(D3Visitor.VisitorType visitorType = D3Visitor.VisitorType.Sanke)
    {
        // sum ends as the first positive Progress rather than a total; for progresses 0, 0, 0.3 it
        // becomes 0.3. An empty list leaves 0, and nothing spawns.
        float sum = 0;
        var list = scene.GetVisitorData();
        for (int i = 0; i < list.Count; i++)
        {
            sum = list[i].Progress;
            if (sum > 0) break;
        }
        if (sum > 0)
        {
            // Start and end points are drawn independently from scene.Pos and may be the same
            // point.
            int num = UnityEngine.Random.Range(0, scene.Pos.Length);
            var pos = scene.Pos[num].position;
            num = UnityEngine.Random.Range(0, scene.Pos.Length);
            var endPos = scene.Pos[num].position;
            // roleId -1 makes the manager pick a random prefab from its visitors list.
            SingleTonBase<D3VisitorManager>.Instance.Create(pos, endPos, new D3VisitorAIController(pos), scene.SceneID, new Vector3(scene.RoomData.roleScale, scene.RoomData.roleScale, scene.RoomData.roleScale), -1, "", visitorType);
        }
    }

    public void Delete()
    {
    }
}
