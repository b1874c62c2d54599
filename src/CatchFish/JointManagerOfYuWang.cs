/*
 * Draws a fixed-width LineRenderer through all of this object's children, treating the first child
 * as the tail and the last child as the arrow head. It dims the line and arrow when the object
 * returns.
 */
using UnityEngine;

namespace CatchFish
{
    public class JointManagerOfYuWang : MonoBehaviour
    {
        [SerializeField] private float lineWidth = 0.1f;
        private LineRenderer line;
        private Transform arrow;
        private Transform arrowWei;

        private void Awake()
        {
            line = GetComponent<LineRenderer>();
            line.endWidth = lineWidth;
            line.startWidth = lineWidth;
            GetArrowTrans();
            arrowWei = transform.GetChild(0);
        }

        /// <summary>
        /// The arrow is the last child and is cached on the first call, so children added later do
        /// not change it.
        /// </summary>
        public Transform GetArrowTrans()
        {
            if (arrow == null)
            {
                arrow = transform.GetChild(transform.childCount - 1);
            }
            return arrow.transform;
        }

        public Transform GetArrowWeiTrans()
        {
            if (arrowWei == null)
            {
                arrowWei = transform.GetChild(0);
            }
            return arrowWei.transform;
        }

        /// <summary>
        /// 归位时,更改显示
        /// </summary>
        public void MoveBack()
        {
            // Both line ends and the arrow sprite are set to white at 0.2 alpha.
            line.startColor = new Color(1, 1, 1, 0.2f);
            line.endColor = new Color(1, 1, 1, 0.2f);
            arrow.GetComponentInChildren<SpriteRenderer>().color = new Color(1, 1, 1, 0.2f);
        }

        /// <summary>
        /// 按子节点位置设置线条
        /// </summary>
        public void SetLine()
        {
            //更新最尾指向箭头
            line.SetPosition(0, GetArrowWeiTrans().position);
            // Position i follows child i, so the line needs as many positions as there are
            // children; index 0 is the tail child again, the same point set just above.
            for (int i = 0; i < transform.childCount; i++)
            {
                Transform point = transform.GetChild(i);
                line.SetPosition(i, point.position);
            }
        }
    }
}
