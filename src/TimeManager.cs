/*
 * Keeps a persistent singleton wall clock and drives every registered Timer once per frame. The
 * clock stores a Unix time in seconds together with the realtimeSinceStartup reading at which it
 * was taken, and adds the real time elapsed since. Start seeds it from the system clock, and
 * SyncTime replaces it with a server value in milliseconds. Timers register through AddTimer, and
 * UpdateTimers advances each with the frame's delta time. Static helpers convert between Unix
 * seconds, DateTime and display strings using a fixed zone offset of 8 hours.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TimeManager : MonoBehaviour
{
    private static TimeManager _instance;
    private List<Timer> m_TimerList = new List<Timer>();
    private double m_LastSyncUnixTime = 0;
    private double m_LastSyncProcessTime = 0;
    /// <summary>
    /// Hours that ConvertUnix2DateTime adds to UTC; it is static so the static helpers can read it,
    /// and both Start and SyncTime set it to 8.
    /// </summary>
    private static int m_ServerTimeZone = 8;

    private float lastTime = 0;

    public static TimeManager Instance
    {
        get { return _instance; }
    }

    private void Awake()
    {
        // The newest instance wins: an older one's GameObject is destroyed, e.g. when a reloaded
        // scene creates a second copy.
        if (_instance != null)
        {
            Destroy(_instance.gameObject);
            _instance = null;
        }

        _instance = this;
        DontDestroyOnLoad(this.gameObject);
    }

    public double CurTime
    {
        // Example: synced to 1,700,000,000 at realtime 10.0; at realtime 12.5 this returns
        // 1,700,000,002.5, and timeScale does not affect it.
        get { return m_LastSyncUnixTime + (Time.realtimeSinceStartup - m_LastSyncProcessTime); }
    }

    public long CurUnixTime
    {
        get { return (long) CurTime; }
    }

    public DateTime CurDateTime
    {
        // Includes the 8-hour offset, so the result shows server local time, not UTC.
        get { return ConvertUnix2DateTime(CurUnixTime); }
    }
    public long CurMillisecond
    {
        get { return (long)(CurTime * 1000); }
    }

    private void Start()
    {
        m_ServerTimeZone = 8;

        lastTime = Time.realtimeSinceStartup;
        m_LastSyncProcessTime = Time.realtimeSinceStartup;
        m_LastSyncUnixTime = GetUnixTimestampOfSystem();
    }

    public void Update()
    {
        UpdateTimers();
    }

    public void Clear()
    {
        // Iterates backwards before clearing; the Clear call that follows empties the list even
        // though each Stop also removes its own timer.
        for (int i = m_TimerList.Count - 1; i >= 0; i--)
        {
            m_TimerList[i].Stop();
        }

        m_TimerList.Clear();
    }

    public void SyncTime(long millisecond)
    {
        OnSyncTime(millisecond, 8);
    }

    private void OnSyncTime(long millisecond, int timeZone)
    {
        // Dividing by 1000.0 keeps fractional seconds, e.g. 1,700,000,000,123 ms becomes
        // 1,700,000,000.123.
        m_LastSyncUnixTime = millisecond / 1000.0;
        m_ServerTimeZone = timeZone;
        m_LastSyncProcessTime = Time.realtimeSinceStartup;
    }


    void UpdateTimers()
    {
        // The snapshot lets Elapsed handlers add or remove timers during the loop; the Contains
        // check skips timers removed earlier in the same pass, and new ones first run next frame.
        Timer[] timers = m_TimerList.ToArray();
        for (int i = 0; i < timers.Length; ++i)
        {
            if (m_TimerList.Contains(timers[i]))
            {
                timers[i].Update(Time.deltaTime);
            }
        }
    }

    public void AddTimer(Timer timer)
    {
        // Adding a timer already in the list is ignored, so it never updates twice per frame.
        if (!m_TimerList.Contains(timer))
        {
            m_TimerList.Add(timer);
        }
    }

    public void RemoveTimer(Timer timer)
    {
        if (m_TimerList.Contains(timer))
        {
            m_TimerList.Remove(timer);
        }
    }

    //get time stamp 
    public static long GetUnixTimestampOfSystem()
    {
        DateTime nowInstance = DateTime.Now;
        nowInstance = nowInstance.ToUniversalTime();
        // The constant is the tick count of 1970-01-01, and dividing by 10,000,000 ticks per
        // second yields whole Unix seconds.
        return (nowInstance.Ticks - 621355968000000000) / 10000000;
    }

    public static string ConvertToMinuString(double second)
    {
        // Hours are computed but left out of the output, e.g. 3725 s gives hour 1, minu 2, sec 5
        // and returns "02:05".
        int hour = (int)(second / 60 / 60);
        int minu = (int)((second - hour * 60f * 60f) / 60);
        int sec = (int)(second - hour * 60f * 60f - minu * 60f);
        return string.Format("{0:D2}:{1:D2}", minu, sec);
    }

    //system timestamp to C# DateTime
    public static DateTime ConvertUnix2DateTime(long time)
    {
        DateTime startTime = new DateTime(1970, 1, 1);
        // Example: time 0 gives 1970-01-01 08:00, because 8 hours of seconds are added before
        // converting to ticks.
        long lTime = (time + m_ServerTimeZone * 60 * 60) * TimeSpan.TicksPerSecond + startTime.Ticks;
        return new DateTime(lTime);
    }

    public static DateTime ConvertUnix2ZeroDateTime(long time)
    {
        DateTime startTime = new DateTime(1970, 1, 1);
        // Same conversion with no zone offset, so the result is plain UTC.
        long lTime = time * TimeSpan.TicksPerSecond + startTime.Ticks;
        return new DateTime(lTime);
    }


    //C# DateTime to system timestamp
    public static long ConvertDateTime2Unix(DateTime time)
    {
        DateTime startTime = new DateTime(1970, 1, 1);
        // Local and unspecified DateTimes are first converted to UTC using the machine's zone
        // before the epoch is subtracted.
        return (time.ToUniversalTime().Ticks - startTime.Ticks) / TimeSpan.TicksPerSecond;
    }

    public static long GetUnixTimestamp()
    {
        DateTime origin = new DateTime(1970, 1, 1);
        // Returns milliseconds, unlike the second-based helpers above.
        return (DateTime.UtcNow.Ticks - origin.Ticks) / TimeSpan.TicksPerMillisecond;
    }


    public string GetTime(long time)
    {
        long second = 0;
        long min = 0;
        long hour = 0;
        long day = 0;
        long year = 0;


        year = time / 60 / 60 / 24 / 365;
        if (year > 0)
        {
            second = time - year * 60 * 60 * 24 * 365;
            if (second > 0)
            {
                day = second / 60 / 60 / 24;
                if (day > 0)
                {
                    second -= day * 60 * 60 * 24;
                    if (second > 0)
                    {
                        hour = second / 60 / 60;
                        if (hour > 0)
                        {
                            second -= hour * 60 * 60;
                            if (second > 0)
                            {
                                min = second / 60;
                                if (min > 0)
                                {
                                    second -= min * 60;
                                }
                            }
                        }
                        else
                        {
                            min = second / 60;
                            if (min > 0)
                            {
                                second -= min * 60;
                            }
                        }
                    }
                }
            }
        }


        // Shifts the hour by 8 with one wrap at 24, e.g. 18 becomes 2; fields are not zero-padded,
        // so the output looks like "2:5:9".
        hour += 8;
        if (hour >= 24)
        {
            hour = hour - 24;
        }

        return string.Format("{0}:{1}:{2}", hour, min, second);
    }
}
