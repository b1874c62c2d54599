/*
 * Exposes a static callback entry point taking a name and message dictionary.
 */
using System.Collections.Generic;
using UnityEngine;

public class ATAdWrapper 
{
    public static void InvokeCallback(string callback, Dictionary<string, object> msgDict)
    { }
}
