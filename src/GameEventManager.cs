/*
 * Cycles timed events through one event button once the guide is complete. An event opens every
 * eventCD units of TimeManager.CurUnixTime and closes eventDuration units later; Start reads both
 * values from configuration. Events come from the Inspector array in shuffled order. Completed
 * events are dropped, and the order is reshuffled when the index runs past the end.
 * EventTriggerShow shows the button, and its callback opens the chosen event.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameEventManager : MonoBehaviour
{
    /// <summary>
    /// Parsed from configuration at Start and added directly to CurUnixTime.
    /// </summary>
    private int eventCD;
    private int firstTriggerTime;
    private int eventDuration;

    private long nextTriggerTime;
    private long eventDurationEndTime;

    [SerializeField]
    private GameEventBase[] gameEvents;
    [SerializeField]
    private EventTriggerShow eventShow;

    private List<GameEventBase> _gameEvents;
    private int index;

    public static GameEventManager Instance { get; private set; }

    private GameEventBase currentEvent;
    private void Start()
    {
        Instance = this;
        eventCD = int.Parse(DataManagerBase<ConfigueDataManager,ConfigureVO>.Instance.GetConfigueData(192).configure);
        eventDuration = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(193).configure);
        firstTriggerTime = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(194).configure);

        //first
        nextTriggerTime =TimeManager.Instance.CurUnixTime+firstTriggerTime;
        eventDurationEndTime = nextTriggerTime + eventDuration;


        _gameEvents = new List<GameEventBase>(gameEvents);
        // The comparer returns -1, 0 or 1 at random, which gives a rough shuffle rather than a
        // sorted order.
        _gameEvents.Sort((GameEventBase a, GameEventBase b) => 
        {
            return UnityEngine.Random.Range(-1, 2); 
        });
        index = 0;

        //第一关引导结束后触发首个活动图标
        if (!SingleTonBase<GuideManager>.Instance.IsComplete)
        {
            // While the guide is running, the first trigger is restarted from the moment the guide
            // completes.
            SingleTonBase<GuideManager>.Instance.onGuideComplete += () =>
            {
                nextTriggerTime = TimeManager.Instance.CurUnixTime + firstTriggerTime;
                eventDurationEndTime = nextTriggerTime + eventDuration;
            };
        }
    }

    private void Update()
    {
        if (!SingleTonBase<GuideManager>.Instance.IsComplete) { return; }

        //事件开启时间已到，关闭事件按钮
        if (eventDurationEndTime <= TimeManager.Instance.CurUnixTime)
        {
            // CloseEventBtn moves the end time to the next cycle, so this runs once per cycle and
            // not every frame.
            CloseEventBtn();
        }
        //计算一下这个事件作为一个循环
        if (nextTriggerTime <= TimeManager.Instance.CurUnixTime)
        {
            // Both times count from now; e.g. eventCD 600 and eventDuration 120 at time 1000 give
            // a next trigger of 1600 and an end of 1120.
            nextTriggerTime = TimeManager.Instance.CurUnixTime + eventCD;
            eventDurationEndTime = TimeManager.Instance.CurUnixTime + eventDuration;
            OpenEventBtn();
        }
    }

    private void OpenEventBtn()
    {
        UnityEngine.Debug.Log("事件开启！！！！！");
        for (int i=_gameEvents.Count-1;i>=0;i--)
        {
            if (_gameEvents[i].EventComplete)
            {
                _gameEvents.RemoveAt(i);
            }
        }

        if (_gameEvents.Count == 0)
        {
            return;
        }

        if (index >= _gameEvents.Count)
        {
            index = 0;
            _gameEvents.Sort((GameEventBase a, GameEventBase b) =>
            {
                return UnityEngine.Random.Range(-1, 2);
            });
        }
        
        // The event opens and index advances only when ShowEvent runs this callback.
        eventShow.ShowEvent(_gameEvents[index].activityId,()=> {
            _gameEvents[index].Open(eventDurationEndTime);
            currentEvent = _gameEvents[index];
            index++;
        });
    }
    public void CloseEventBtn()
    {
        UnityEngine.Debug.Log("事件关闭！！！！！");
        eventDurationEndTime = nextTriggerTime + eventDuration;
        if(currentEvent!=null)
            currentEvent.Close();       
    }
}
