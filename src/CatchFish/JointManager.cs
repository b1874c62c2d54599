/*
 * Keeps a chain of DistanceJoint2D children between the tail (first child) and the arrow head
 * (last child) and draws a LineRenderer from an external axis through every child. AddJoint spawns
 * joints from a template as the arrow pulls away, and JointCountControll relinks each child to the
 * one before it and redraws the line. RemoveJoint and RmoveYuWangJoint delete the joint just
 * behind the arrow until only the tail and head remain.
 */
using UnityEngine;

namespace CatchFish
{
    public class JointManager : MonoBehaviour
    {
        /// <summary>
        /// Template for new joints; it needs DistanceJoint2D and Rigidbody2D because
        /// JointCountControll links them.
        /// </summary>
        [SerializeField] private GameObject pref;
        private LineRenderer line;
        [SerializeField] private float lineWidth = 0.1f;
        [Tooltip("预计每一个节点的最小长度")] public float perRopeLenght = 0.1f;
        [Tooltip("预计每一个节点的最大长度")] public float perRopeMaxLenght = 0.5f;
    
        private Transform arrow;
        private Transform arrowWei;
        /// <summary>
        /// Call counter that paces joint removal; it resets after each removal.
        /// </summary>
        private int count;
        private Transform axis;
        /// <summary>
        /// World point where the next joint will be placed.
        /// </summary>
        private Vector3 position;
    
        void Awake()
        {
            // The line starts fully transparent; SetAxis makes it opaque.
            line = GetComponent<LineRenderer>();
            line.endWidth = lineWidth;
            line.startWidth = lineWidth;
            GetArrowTrans();
            position = arrow.transform.position;
            arrowWei = transform.GetChild(0);
            line.startColor = new Color(1, 1, 1, 0);
            line.endColor = new Color(1, 1, 1, 0);
        }

        /// <summary>
        /// 获取箭的头部
        /// </summary>
        /// <returns></returns>
        public Transform GetArrowTrans()
        {
            // AddJoint keeps the arrow as the last sibling, so the last child stays the arrow.
            if(arrow == null)
            {
                arrow = transform.GetChild(transform.childCount - 1);
            }

            return arrow.transform;
        }

        /// <summary>
        /// 获取箭的尾部
        /// </summary>
        /// <returns></returns>
        public Transform GetArrowWeiTrans()
        {
            if(arrowWei == null)
            {
                arrowWei = transform.GetChild(0);
            }

            return arrowWei.transform;
        }

        /// <summary>
        /// 开始收回
        /// </summary>
        public void MoveBack()
        {
            // Returning fades the line and the arrow sprite to 20% alpha.
            line.startColor = new Color(1, 1, 1, 0.2f);
            line.endColor = new Color(1, 1, 1, 0.2f);
            arrow.GetComponentInChildren<SpriteRenderer>().color = new Color(1, 1, 1, 0.2f);

        }

        /// <summary>
        /// 移除关节
        /// </summary>
        /// <param name="distanceOffset"></param>
        /// <param name="attack"></param>
        public bool RemoveJoint(float distanceOffset, bool attack)
        {
            // Both arguments are ignored; pacing and the end test live in the private overload.
            return RemoveJoint();
        }

        /// <summary>
        /// 移除关节
        /// </summary>
        /// <returns>关节数小于2，没东西可以移除了，返回true</returns>
        private bool RemoveJoint()
        {
            // Removes a joint only on every third call.
            count++;
            if (count > 2)
            {
                if (transform.childCount > 2)
                {
                    DistanceJoint2D cmp;
                    cmp = transform.GetChild(transform.childCount - 2).gameObject.GetComponent<DistanceJoint2D>();
                    // The arrow is linked straight to the removed joint's predecessor.
                    transform.GetChild(transform.childCount - 1).GetComponent<DistanceJoint2D>().connectedBody = cmp.connectedBody;

                    // Destroy waits until the end of the frame, so the joint is detached first to
                    // drop it from childCount before relinking.
                    cmp.transform.SetParent(null);
                    Destroy(cmp.gameObject);
                    JointCountControll();
                    count = 0;
                }
                else
                {
                    // With only tail and head left, the rope counts as done once they are closer
                    // than 4.5 rope segments.
                    if (Vector3.Distance(arrow.position, arrowWei.position) < perRopeLenght * 4.5f)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 移除鱼王关节（有区别）
        /// </summary>
        /// <returns>关节数小于2，没东西可以移除了。返回true</returns>
        public bool RmoveYuWangJoint()
        {
            // count is never negative here, so a joint is removed on every call, and it finishes
            // as soon as two children remain.
            count++;
            if (count > 0)
            {
                if (transform.childCount > 2)
                {
                    DistanceJoint2D cmp;
                    cmp = transform.GetChild(transform.childCount - 2).gameObject.GetComponent<DistanceJoint2D>();
                   transform.GetChild(transform.childCount - 1).GetComponent<DistanceJoint2D>().connectedBody = cmp.connectedBody;

                    cmp.transform.SetParent(null);
                    Destroy(cmp.gameObject);
                    JointCountControll();
                    count = 0;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 给渲染器赋值轴心位置
        /// </summary>
        /// <param name="axis"></param>
        public void SetAxis(Transform axis)
        {
            // Also makes the line opaque.
            this.axis = axis;
            JointCountControll();

            line.startColor = new Color(1, 1, 1, 1);
            line.endColor = new Color(1, 1, 1, 1);
        }

        /// <summary>
        /// 新增点位
        /// </summary>
        public void AddJoint()
        {
            float distance;
            // With the arrow linked, placement steps 3 segments from the last spawn point toward
            // the arrow; without a link, the gap to the tail is used and the point jumps to the
            // arrow.
            if (arrow.GetComponent<DistanceJoint2D>().connectedBody != null)
            {
                distance = (arrow.transform.position - position).magnitude;
                position += (arrow.transform.position - position).normalized * perRopeLenght * 3f;
            }
            else
            {
                distance = (arrow.transform.position - arrowWei.transform.position).magnitude;
                position = this.arrow.transform.position;
            }

            //判断鱼线节点与改为节点距离是否达到添加新节点的要求
            if (distance > perRopeLenght * 3f)
            {
                GameObject go = Instantiate(pref, transform);
                go.SetActive(true);

                DistanceJoint2D cmp = go.GetComponent<DistanceJoint2D>();
                go.transform.position = position;
                cmp.autoConfigureDistance = false;

                arrow.SetAsLastSibling();
                JointCountControll();
                if (distance - perRopeLenght * 3f > perRopeLenght * 3f)
                {
                    AddJoint();
                }
            }
        }

        /// <summary>
        /// 节点数量控制
        /// </summary>
        public void JointCountControll()
        {
            // Line point 0 is the axis and each child follows in order, so there are childCount +
            // 1 points.
            line.positionCount = transform.childCount + 1;
            line.SetPosition(0, axis.position);

            for (int i = 0; i < transform.childCount; i++)
            {
                Transform point = transform.GetChild(i);
                line.SetPosition(i + 1, point.position);

                DistanceJoint2D curJoint = point.GetComponent<DistanceJoint2D>();

                // The tail keeps its own link; each later child is tied to the previous one at 2.8
                // segments with a fixed distance, slightly shorter than the 3-segment spawn
                // spacing.
                if (i > 0)
                {
                    curJoint.connectedBody = transform.GetChild(i - 1).GetComponent<Rigidbody2D>();
                    curJoint.distance = perRopeLenght * 2.8f;
                    curJoint.maxDistanceOnly = false;
                }
            }
        }
    }
}
