// Stand-in for Unity's UnityEngine.SceneManagement (SceneManager, Scene, LoadSceneMode): scenes are built by SceneBuilder.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        private readonly string m_Name;

        internal Scene(string name) { m_Name = name; }

        public string name { get { return m_Name ?? ""; } }
    }

    public static class SceneManager
    {
        internal static readonly List<string> s_Loaded = new List<string>();
        private static string s_Active = "";

        /// <summary>Set by the player stand-in: creates the root objects of the named scene.</summary>
        public static Action<string> SceneBuilder;

        /// <summary>The scene new root objects go to (Unity: the active scene; while a scene is built, that one).</summary>
        internal static string CurrentScene { get; private set; } = "";

        public static Scene GetActiveScene() { return new Scene(s_Active); }

        /// <summary>Single: destroys the root objects not kept by DontDestroyOnLoad, then builds the scene at once.
        /// Additive: builds it beside the loaded ones (the active scene stays).</summary>
        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject go in PlayerLoopRunner.RootGameObjects())
                    if (!go.m_DontDestroyOnLoad) PlayerLoopRunner.DestroyNow(go);
                s_Loaded.Clear();
                s_Active = sceneName;
            }
            if (!s_Loaded.Contains(sceneName)) s_Loaded.Add(sceneName);
            string previous = mode == LoadSceneMode.Single ? sceneName : CurrentScene;
            CurrentScene = sceneName;
            try
            {
                if (SceneBuilder != null) SceneBuilder(sceneName);
            }
            finally
            {
                CurrentScene = previous;
            }
        }

        /// <summary>Does what LoadScene does on the next frame; the operation is done then.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            return new SceneOperation(() => LoadScene(sceneName, mode));
        }

        /// <summary>On the next frame destroys the root objects of that scene (not those kept by DontDestroyOnLoad).</summary>
        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            return new SceneOperation(() =>
            {
                foreach (GameObject go in PlayerLoopRunner.RootGameObjects())
                    if (go.m_SceneName == sceneName && !go.m_DontDestroyOnLoad) PlayerLoopRunner.DestroyNow(go);
                s_Loaded.Remove(sceneName);
                if (s_Active == sceneName) s_Active = CurrentScene = s_Loaded.Count > 0 ? s_Loaded[0] : "";
            });
        }

        internal static void ResetScene()
        {
            s_Loaded.Clear();
            s_Active = CurrentScene = "";
        }

        private sealed class SceneOperation : AsyncOperation
        {
            private readonly Action m_Action;

            public SceneOperation(Action action) { m_Action = action; }

            public override float progress { get { return isDone ? 1f : 0.9f; } }

            internal override bool Poll()
            {
                if (Time.frameCount <= m_StartFrame || !allowSceneActivation) return false;
                m_Action();
                return true;
            }
        }
    }
}
