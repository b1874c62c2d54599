// Stand-in for Unity's UnityEngine.ScriptableObject: a data asset (read from JSON by Resources.Load).
using System;

namespace UnityEngine
{
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject { return (T)CreateInstance(typeof(T)); }

        /// <summary>Creates the instance and calls its Awake and OnEnable.</summary>
        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject so = CreateBlank(type);
            so.Loaded();
            return so;
        }

        internal static ScriptableObject CreateBlank(Type type)
        {
            ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.name = "";
            return so;
        }

        internal void Loaded()
        {
            PlayerLoopRunner.CallMessage(this, "Awake", null);
            PlayerLoopRunner.CallMessage(this, "OnEnable", null);
        }
    }
}
