/*
 * Logging entry points taking a message with an optional tag or format arguments; each body is
 * empty, so calls have no effect.
 */
using UnityEngine;


public class DebugUtil
{
    public static void Log(object message, string tag = null)
    {
    }

    public static void Log(string tag, string message)
    {
    }

    public static void LogError(object message, string tag = null)
    {
    }

    public static void LogErrorFormat(string format, params object[] args)
    {
    }
}
