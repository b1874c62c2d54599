/*
 * Implements a frame-driven timer that fires its Elapsed handler after Interval seconds of
 * accumulated frame time, once or repeatedly. Each constructor assigns a unique id, records the
 * creation frame and registers the timer with TimeManager.Instance, so that manager must already
 * exist; TimeManager then calls Update every frame. Setting Enabled to false only pauses it, while
 * Stop unregisters it.
 */
using UnityEngine;
using System;
using Object = UnityEngine.Object;

/// <summary>
/// 类似js里的 setTimeout , setInterval
/// 如果xTime.彻底的删除某一个Timer, 需要调用timer.Stop();
/// 定时器管理
/// </summary>
public class Timer
{
    public float Interval { get; set; }

    public bool AutoReset { get; set; }

    private bool m_Enabled = true;

    public bool Enabled
    {
        get { return m_Enabled; }
        set { m_Enabled = value; }
    }

    public ElapsedEventHandler Elapsed;

    // 累计帧的时间
    private float m_ElapseTime;

    private int m_StartFrame = 0; //起始帧

    public object[] Args { get; protected set; }

    public long TimerId { get; protected set; }

    /// <summary>
    /// Shared counter across all timers; the first timer gets id 1.
    /// </summary>
    private static long m_CurId;

    public Timer(float interval)
    {
        Interval = interval;
        TimerId = ++m_CurId;
        AutoReset = true;
        m_Enabled = true;
        // The recorded frame stops the timer from firing in the frame it was created, even with
        // Interval 0.
        m_StartFrame = Time.frameCount;
        TimeManager.Instance.AddTimer(this);
    }

    public Timer(float interval, object arg)
    {
        Interval = interval;
        Args = new[] {arg};
        TimerId = ++m_CurId;
        AutoReset = true;
        m_StartFrame = Time.frameCount;
        TimeManager.Instance.AddTimer(this);
    }

    public Timer(float interval, object arg0, object arg1)
    {
        Interval = interval;
        Args = new[] {arg0, arg1};
        TimerId = ++m_CurId;
        AutoReset = true;
        m_StartFrame = Time.frameCount;
        TimeManager.Instance.AddTimer(this);
    }

    public Timer(float interval, object arg0, object arg1, object arg2)
    {
        Interval = interval;
        Args = new[] {arg0, arg1, arg2};
        TimerId = ++m_CurId;
        AutoReset = true;
        m_StartFrame = Time.frameCount;
        TimeManager.Instance.AddTimer(this);
    }

    public void Update(float dt)
    {
        if (!m_Enabled)
        {
            return;
        }

        m_ElapseTime += dt;

        if (m_ElapseTime >= Interval && Time.frameCount != m_StartFrame)
        {
            if (Interval == 0)
            {
                m_ElapseTime = 0;
            }
            else
            {
                // The remainder keeps the overshoot, e.g. Interval 1.0 and 2.3 accumulated leaves
                // 0.3; at most one firing happens per frame even if several intervals passed.
                m_ElapseTime %= Interval;
            }

            if (!AutoReset)
            {
                // A one-shot timer is disabled before its handler runs, so the handler can
                // re-enable it; it stays registered until Stop.
                this.m_Enabled = false;
            }


            if (Elapsed != null)
            {
                Elapsed.Invoke(this);
            }
        }
    }

    public void Stop()
    {
        // The null check lets Stop run during shutdown after the manager is gone.
        if (TimeManager.Instance != null)
        {
            TimeManager.Instance.RemoveTimer(this);
        }
    }
}
