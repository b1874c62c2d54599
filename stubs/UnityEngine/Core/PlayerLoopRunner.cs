// Stand-in for Unity's player loop: the scene's objects, Awake/OnEnable/Start/Update/LateUpdate/OnDisable/OnDestroy,
// coroutines, Invoke, pending Destroy and async operations, run one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoopRunner
    {
        private sealed class InvokeEntry
        {
            public MonoBehaviour owner;
            public string method;
            public float time;
            public float repeatRate;
        }

        private static readonly List<GameObject> s_GameObjects = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        private static readonly List<KeyValuePair<Object, float>> s_PendingDestroy = new List<KeyValuePair<Object, float>>();
        private static readonly List<AsyncOperation> s_Operations = new List<AsyncOperation>();
        private static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();
        private static float s_FixedTime;

        /// <summary>Seconds of game time per frame (default 1/30).</summary>
        public static float FrameTime { get; set; } = 1f / 30f;

        /// <summary>Runs one frame: time, finished async operations, FixedUpdate and the physics step, Start, Update, coroutines, Invoke,
        /// LateUpdate, end-of-frame coroutines, then the Destroy calls that are due.</summary>
        public static void RunFrame()
        {
            Time.Advance(FrameTime);

            foreach (AsyncOperation op in s_Operations.ToArray())
            {
                bool done;
                try { done = op.Poll(); }
                catch (Exception e) { Debug.LogException(e); done = true; }
                if (!done) continue;
                s_Operations.Remove(op);
                try { op.Finish(); } catch (Exception e) { Debug.LogException(e); }
            }

            float deltaTime = Time.deltaTime;
            Time.deltaTime = Time.fixedDeltaTime;
            // Fixed steps catch up to Time.time without limit. Unity caps the time they may cover
            // in one frame at Time.maximumDeltaTime.
            while (s_FixedTime + Time.fixedDeltaTime <= Time.time)
            {
                s_FixedTime += Time.fixedDeltaTime;
                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                    if (mb.m_Started && IsRunning(mb)) CallMessage(mb, "FixedUpdate", null);
                Physics.Simulate();
                ResumeCoroutines(c => c.m_Wait is WaitForFixedUpdate);
            }
            Time.deltaTime = deltaTime;

            MonoBehaviour[] behaviours = s_Behaviours.ToArray();
            foreach (MonoBehaviour mb in behaviours)
            {
                if (mb.m_Started || !IsRunning(mb)) continue;
                mb.m_Started = true;
                if (CallMessage(mb, "Start", null) is IEnumerator routine) StartCoroutine(mb, routine);
            }
            foreach (MonoBehaviour mb in behaviours)
                if (mb.m_Started && IsRunning(mb)) CallMessage(mb, "Update", null);

            ResumeCoroutines(c => c.m_Wait is WaitForSeconds
                ? Time.time >= c.m_WaitUntilTime
                : c.m_Wait is Coroutine co ? co.m_Done
                : c.m_Wait is AsyncOperation op ? op.isDone
                : !(c.m_Wait is WaitForEndOfFrame || c.m_Wait is WaitForFixedUpdate));

            RunInvokes();

            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (mb.m_Started && IsRunning(mb)) CallMessage(mb, "LateUpdate", null);

            ResumeCoroutines(c => c.m_Wait is WaitForEndOfFrame);

            foreach (KeyValuePair<Object, float> pending in s_PendingDestroy.ToArray())
            {
                if (pending.Value > Time.time) continue;
                s_PendingDestroy.Remove(pending);
                DestroyNow(pending.Key);
            }
            s_GameObjects.RemoveAll(go => go.m_Destroyed);
            s_Behaviours.RemoveAll(mb => mb.m_Destroyed);
        }

        public static void RunFrames(int n)
        {
            for (int i = 0; i < n; i++) RunFrame();
        }

        /// <summary>Runs frames until done() is true (checked before each frame) or maxFrames ran; returns done().</summary>
        public static bool RunUntil(Func<bool> done, int maxFrames)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (done()) return true;
                RunFrame();
            }
            return done();
        }

        /// <summary>Destroys every object (without calling their messages), drops coroutines, invokes and operations,
        /// and sets time back to zero. For tests.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_GameObjects.ToArray())
            {
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
                go.m_Destroyed = true;
            }
            s_GameObjects.Clear();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_PendingDestroy.Clear();
            s_Operations.Clear();
            s_FixedTime = 0f;
            Time.Reset();
            Resources.ClearCache();
            SceneManagement.SceneManager.ResetScene();
        }

        // ---- scene registry ----

        internal static void Register(GameObject go) { s_GameObjects.Add(go); }

        internal static IEnumerable<GameObject> SceneGameObjects()
        {
            foreach (GameObject go in s_GameObjects.ToArray()) if (!go.m_Destroyed) yield return go;
        }

        internal static List<GameObject> RootGameObjects()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (GameObject go in s_GameObjects) if (!go.m_Destroyed && (object)go.transform.parent == null) roots.Add(go);
            return roots;
        }

        internal static int RootIndex(Transform t) { return RootGameObjects().IndexOf(t.gameObject); }

        internal static IEnumerable<Object> FindObjects(Type type, bool includeInactive)
        {
            foreach (GameObject go in SceneGameObjects())
            {
                if (!includeInactive && !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) yield return go;
                foreach (Component c in go.m_Components.ToArray())
                    if (!c.m_Destroyed && type.IsInstanceOfType(c)) yield return c;
            }
        }

        private static bool IsRunning(MonoBehaviour mb) { return !mb.m_Destroyed && mb.isActiveAndEnabled; }

        // ---- components and their messages ----

        /// <summary>Adds a component; fill: do the serialized-field fill-in; then Awake/OnEnable if the object is active.</summary>
        internal static Component AddComponent(GameObject go, Type type, bool fill)
        {
            // A destroyed GameObject raises NullReferenceException here, where Unity throws
            // MissingReferenceException.
            if (go == null) throw new NullReferenceException("AddComponent on a destroyed GameObject");
            if (typeof(Transform).IsAssignableFrom(type)) return go.transform;
            if (type.IsAbstract || !typeof(Component).IsAssignableFrom(type))
            {
                Debug.LogError("AddComponent: cannot add a component of type " + type.Name);
                return null;
            }
            // Only the first type named by each RequireComponent is added. Unity adds every type
            // the attribute names, up to three.
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                if ((object)req.m_Type0 != null && go.GetComponent(req.m_Type0) == null && !req.m_Type0.IsAbstract)
                    AddComponent(go, req.m_Type0, fill);
            Component c = AttachNew(go, type);
            if (fill) SceneFill.Fill(c);
            if (c is MonoBehaviour mb && go.activeInHierarchy) Activate(mb);
            return c;
        }

        /// <summary>Creates a component on go without any message.</summary>
        internal static Component AttachNew(GameObject go, Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = go;
            go.m_Components.Add(c);
            if (c is MonoBehaviour mb && !go.m_IsAsset) s_Behaviours.Add(mb);
            return c;
        }

        private static void Activate(MonoBehaviour mb)
        {
            if (!mb.m_Awoken)
            {
                mb.m_Awoken = true;
                CallMessage(mb, "Awake", null);
                if (mb.m_Destroyed || !mb.gameObject.activeInHierarchy) return;
            }
            if (mb.m_Enabled && !mb.m_OnEnableCalled)
            {
                mb.m_OnEnableCalled = true;
                CallMessage(mb, "OnEnable", null);
            }
        }

        private static void Deactivate(MonoBehaviour mb)
        {
            if (!mb.m_OnEnableCalled) return;
            mb.m_OnEnableCalled = false;
            CallMessage(mb, "OnDisable", null);
        }

        /// <summary>go's activeInHierarchy became nowActive: Awake/OnEnable or OnDisable (and coroutines stop) in its subtree.</summary>
        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            if (go.m_Destroyed || go.m_IsAsset) return;
            if (go.activeInHierarchy != nowActive) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.m_Destroyed) continue;
                if (go.activeInHierarchy != nowActive) return;
                if (nowActive) Activate(mb);
                else
                {
                    Deactivate(mb);
                    StopCoroutines(mb, co => true);
                }
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
                if (child.gameObject.m_ActiveSelf) ActiveChanged(child.gameObject, nowActive);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!(b is MonoBehaviour mb) || mb.m_Destroyed || (object)mb.gameObject == null || !mb.gameObject.activeInHierarchy) return;
            if (mb.m_Enabled) Activate(mb);
            else Deactivate(mb);
        }

        /// <summary>Calls a message method (private or public, none or one parameter) if the target's type has one.</summary>
        internal static object CallMessage(object target, string name, object arg)
        {
            MethodInfo m = FindMethod(target.GetType(), name);
            if (m == null) return null;
            try
            {
                return m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        private static MethodInfo FindMethod(Type type, string name)
        {
            if (s_Methods.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition || m.GetParameters().Length > 1) continue;
                    if (found == null || m.GetParameters().Length == 0) found = m;
                }
                if (found != null) break;
            }
            s_Methods[(type, name)] = found;
            return found;
        }

        // ---- destroy ----

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_PendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy) { go.m_ActiveSelf = false; ActiveChanged(go, false); }
                DestroyTree(go);
                Transform parent = go.transform.m_Parent;
                if ((object)parent != null) parent.m_Children.Remove(go.transform);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the Transform component is not allowed; destroy the GameObject instead");
            }
            else if (obj is Component c)
            {
                DestroyComponent(c);
                c.m_GameObject.m_Components.Remove(c);
            }
            else obj.m_Destroyed = true;
        }

        private static void DestroyTree(GameObject go)
        {
            if (go.m_Destroyed) return;
            foreach (Transform child in go.transform.m_Children.ToArray()) DestroyTree(child.gameObject);
            foreach (Component c in go.m_Components.ToArray()) DestroyComponent(c);
            go.m_Destroyed = true;
        }

        private static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed) return;
            if (c is MonoBehaviour mb)
            {
                Deactivate(mb);
                StopCoroutines(mb, co => true);
                CancelInvoke(mb, null);
                if (mb.m_Awoken) CallMessage(mb, "OnDestroy", null);
            }
            c.m_Destroyed = true;
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName = null)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (owner.m_Destroyed || (object)owner.gameObject == null || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { m_Owner = owner, m_Root = routine, m_MethodName = methodName };
            c.m_Stack.Push(routine);
            s_Coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
                if (ReferenceEquals(c.m_Owner, owner) && match(c)) Finish(c);
        }

        private static void Finish(Coroutine c)
        {
            c.m_Done = true;
            c.m_Stack.Clear();
            s_Coroutines.Remove(c);
        }

        private static void ResumeCoroutines(Func<Coroutine, bool> ready)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
                if (!c.m_Done && c.m_WaitFrame < Time.frameCount && ready(c)) Step(c);
        }

        /// <summary>Moves the coroutine on until it yields something to wait for, or ends.</summary>
        private static void Step(Coroutine c)
        {
            while (!c.m_Done)
            {
                IEnumerator top = c.m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Finish(c);
                    return;
                }
                if (c.m_Done) return;
                if (!moved)
                {
                    c.m_Stack.Pop();
                    if (c.m_Stack.Count == 0) { Finish(c); return; }
                    continue;
                }
                object current = top.Current;
                if (current is IEnumerator nested) { c.m_Stack.Push(nested); continue; }
                c.m_Wait = current;
                c.m_WaitFrame = Time.frameCount;
                if (current is WaitForSeconds w) c.m_WaitUntilTime = Time.time + w.m_Seconds;
                // a WaitForEndOfFrame yielded before this frame's end is resumed at this frame's end
                if (current is WaitForEndOfFrame) c.m_WaitFrame = Time.frameCount - 1;
                return;
            }
        }

        // ---- invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeatRate)
        {
            s_Invokes.Add(new InvokeEntry { owner = owner, method = method, time = Time.time + time, repeatRate = repeatRate });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            s_Invokes.RemoveAll(e => ReferenceEquals(e.owner, owner) && (method == null || e.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return s_Invokes.Exists(e => ReferenceEquals(e.owner, owner) && (method == null || e.method == method));
        }

        private static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(e) || e.time > Time.time) continue;
                if (e.owner.m_Destroyed) { s_Invokes.Remove(e); continue; }
                if (e.repeatRate < 0f) s_Invokes.Remove(e);
                else e.time += Mathf.Max(e.repeatRate, 0.0001f);
                // A method name that matches nothing is skipped silently. Unity logs an error that
                // the method could not be called.
                CallMessage(e.owner, e.method, null);
            }
        }

        // ---- async operations ----

        internal static void AddOperation(AsyncOperation op) { s_Operations.Add(op); }
    }
}
