// Stand-in for Unity's UnityEngine.Resources: ScriptableObjects read from Resources/<path>.json beside the program,
// anything else a blank placeholder (the art is not here).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path) { return Load(path, typeof(Object)); }

        /// <summary>The asset at path: a ScriptableObject type from its JSON file (null if there is none); a GameObject
        /// or component an inactive-as-prefab blank object named after the last part of path; other types a blank
        /// instance. The same path and type give the same object.</summary>
        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = systemTypeInstance.FullName + "|" + path;
            if (s_Cache.TryGetValue(key, out Object cached) && cached != null) return cached;
            Object asset = Create(path, systemTypeInstance);
            if ((object)asset != null) s_Cache[key] = asset;
            return asset;
        }

        /// <summary>Loads at once; the request is done on the next frame.</summary>
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest request = new ResourceRequest();
            request.m_Asset = Load(path, type);
            return request;
        }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

        internal static void ClearCache() { s_Cache.Clear(); }

        private static Object Create(string path, Type type)
        {
            string name = path.Substring(path.LastIndexOf('/') + 1);
            if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
                if (!File.Exists(file) || type.IsAbstract) return null;
                ScriptableObject so = ScriptableObject.CreateBlank(type);
                JsonUtility.FromJsonOverwrite(File.ReadAllText(file), so);
                SceneFill.FillFields(so, 1);
                so.name = name;
                so.Loaded();
                return so;
            }
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = new GameObject(name, true);
                if (type == typeof(Object) || type == typeof(GameObject)) return go;
                return type.IsAbstract ? null : PlayerLoopRunner.AddComponent(go, type, true);
            }
            if (type.IsAbstract) return null;
            Object blank = (Object)Activator.CreateInstance(type, true);
            blank.name = name;
            return blank;
        }
    }
}
