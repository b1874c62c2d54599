// Stand-in for Unity's UnityEngine.AI.NavMeshAgent and NavMeshPath: no navmesh; the agent walks in a straight line to its destination at its speed, each frame.
using System.Collections.Generic;

namespace UnityEngine.AI
{
    public sealed class NavMeshPath
    {
        internal Vector3[] m_Corners = new Vector3[0];

        public Vector3[] corners { get { return (Vector3[])m_Corners.Clone(); } }
    }

    public sealed class NavMeshAgent : Behaviour
    {
        private readonly NavMeshPath m_Path = new NavMeshPath();
        private Vector3 m_Destination;
        private bool m_HasPath;

        public float speed { get; set; } = 3.5f;
        public bool isStopped { get; set; }
        public bool updateRotation { get; set; } = true;
        public NavMeshPath path { get { return m_Path; } }
        public Vector3 destination { get { return m_Destination; } }
        public Vector3 nextPosition { get { return transform.position; } }
        public float remainingDistance { get { return m_HasPath ? Vector3.Distance(transform.position, m_Destination) : 0f; } }

        public bool SetDestination(Vector3 target)
        {
            m_Destination = target;
            m_HasPath = true;
            m_Path.m_Corners = new[] { transform.position, target };
            NavMeshAgentDriver.Track(this);
            return true;
        }

        /// <summary>One frame of walking: dt seconds at speed toward the destination, when enabled and not stopped.</summary>
        internal void Step(float dt)
        {
            if (m_HasPath && !isStopped && isActiveAndEnabled)
                transform.position = Vector3.MoveTowards(transform.position, m_Destination, speed * dt);
        }
    }

    /// <summary>Moves the agents that were given a destination, once per frame (a hidden object kept across scenes).</summary>
    internal sealed class NavMeshAgentDriver : MonoBehaviour
    {
        private static readonly List<NavMeshAgent> s_Agents = new List<NavMeshAgent>();
        private static NavMeshAgentDriver s_Instance;

        internal static void Track(NavMeshAgent agent)
        {
            if (s_Instance == null)
            {
                GameObject go = new GameObject("NavMeshAgentDriver");
                DontDestroyOnLoad(go);
                s_Instance = go.AddComponent<NavMeshAgentDriver>();
            }
            if (!s_Agents.Contains(agent))
                s_Agents.Add(agent);
        }

        private void Update()
        {
            s_Agents.RemoveAll(a => a == null);
            foreach (NavMeshAgent agent in s_Agents.ToArray())
                agent.Step(Time.deltaTime);
        }
    }
}
