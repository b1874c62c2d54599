/*
 * Counts down remaining whole seconds against TimeManager.CurUnixTime, with an optional callback
 * each tick and an optional callback at zero. Both BeginUpTime overloads take millisecond
 * timestamps and divide them by 1000. They stop any running timer and report the starting value at
 * once, then either finish immediately or start a Timer whose ticks run UpdateTime. StopUpTime
 * sets the count to zero and drops the timer and both callbacks.
 */
using System;

public class RemainTimeManager
{
    private long remainTime;
    private long lastTime;

    private TimeManager timeMgr;

    private Timer timer;

    private Action<long> DoSomeThingAsUpTimeAct;
    public Action DoSomeThingAsTheEnd;

    public void BeginUpTime(long finishTime, Action<long> DoSomeThingAsUpTime = null, Action DoSomeThingAsFinished = null)
    {
        timeMgr = TimeManager.Instance;
        lastTime = timeMgr.CurUnixTime;
        // For example, finishTime 160000 at unix time 100 leaves 60 seconds.
        remainTime = finishTime/1000 - lastTime;
        DoSomeThingAsUpTimeAct = DoSomeThingAsUpTime;
        DoSomeThingAsTheEnd = DoSomeThingAsFinished;
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
        if (DoSomeThingAsUpTimeAct != null)
        {
            // Reported before clamping, so an end time already passed can be reported as a
            // negative value before remainTime is set to 0.
            DoSomeThingAsUpTimeAct(remainTime);
        }
        if (remainTime <= 0)
        {
            remainTime = 0;
            if (DoSomeThingAsTheEnd != null)
            {
                DoSomeThingAsTheEnd();
            }
        }
        else
        {
            timer = new Timer(1f);
            timer.Elapsed = UpdateTime;
            timer.Enabled = true;
        }
    }

    public void BeginUpTime(long beganTime, int needTime, Action<long> DoSomeThingAsUpTime = null, Action DoSomeThingAsFinished = null)
    {
        timeMgr = TimeManager.Instance;
        lastTime = timeMgr.CurUnixTime;
        // For example, beganTime 90000 and needTime 30 at unix time 100 leave 30 - 10 = 20
        // seconds.
        remainTime = needTime - (lastTime - beganTime/1000);
        DoSomeThingAsUpTimeAct = DoSomeThingAsUpTime;
        DoSomeThingAsTheEnd = DoSomeThingAsFinished;
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
        if (DoSomeThingAsUpTimeAct != null)
        {
            DoSomeThingAsUpTimeAct(remainTime);
        }
        if (remainTime <= 0)
        {
            remainTime = 0;
            if (DoSomeThingAsTheEnd != null)
            {
                DoSomeThingAsTheEnd();
            }
        }
        else
        {
            timer = new Timer(1f);
            timer.Elapsed = UpdateTime;
            timer.Enabled = true;
        }
    }

    private void UpdateTime(Timer timer)
    {
        long time = timeMgr.CurUnixTime;
        long temp = time - lastTime;

        // A tick in the same second or the next takes off one second; a larger gap, such as 5
        // seconds after a pause, takes off the whole gap.
        if (temp <= 1)
        {
            remainTime --;
        }
        else
        {
            remainTime -= temp;
        }
        
        if (DoSomeThingAsUpTimeAct != null)
        {
            DoSomeThingAsUpTimeAct(remainTime);
        }
        lastTime = time;

        if (remainTime <= 0)
        {
            if (DoSomeThingAsTheEnd != null)
            {
                DoSomeThingAsTheEnd();
            }
            // Finishing clears both callbacks, so the next BeginUpTime must pass them again.
            StopUpTime();
        }
    }

    public void StopUpTime()
    {
        remainTime = 0;
        if (timer != null)
        {
            timer.Stop();
            timer = null;
        }
        
        if (DoSomeThingAsUpTimeAct != null)
        {
            DoSomeThingAsUpTimeAct = null;
        }
        if (DoSomeThingAsTheEnd != null)
        {
            DoSomeThingAsTheEnd = null;
        }
    }

    public long GetRemainTime()
    {
        return remainTime;
    }
}
