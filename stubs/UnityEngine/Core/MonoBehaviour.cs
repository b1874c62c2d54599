// Stand-in for Unity's UnityEngine.MonoBehaviour: a script whose message methods the player loop calls; coroutines and Invoke.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken;
        internal bool m_Started;
        internal bool m_OnEnableCalled;

        public Coroutine StartCoroutine(IEnumerator routine) { return PlayerLoopRunner.StartCoroutine(this, routine); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            IEnumerator routine = PlayerLoopRunner.CallMessage(this, methodName, value) as IEnumerator;
            return routine == null ? null : PlayerLoopRunner.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(Coroutine routine) { PlayerLoopRunner.StopCoroutines(this, c => c == routine); }
        public void StopCoroutine(IEnumerator routine) { PlayerLoopRunner.StopCoroutines(this, c => c.m_Root == routine); }
        public void StopCoroutine(string methodName) { PlayerLoopRunner.StopCoroutines(this, c => c.m_MethodName == methodName); }
        public void StopAllCoroutines() { PlayerLoopRunner.StopCoroutines(this, c => true); }

        public void Invoke(string methodName, float time) { PlayerLoopRunner.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { PlayerLoopRunner.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { PlayerLoopRunner.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { PlayerLoopRunner.CancelInvoke(this, methodName); }
        public bool IsInvoking() { return PlayerLoopRunner.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return PlayerLoopRunner.IsInvoking(this, methodName); }

        public static void print(object message) { Debug.Log(message); }
    }
}
