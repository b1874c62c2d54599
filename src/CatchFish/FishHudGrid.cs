/*
 * Keeps a hud container moving with a fish. Init records both starting positions, and each frame
 * the container is placed at its own start plus the fish's displacement, with a fixed rotation.
 */
using UnityEngine;

namespace CatchFish
{
    public class FishHudGrid : MonoBehaviour
    {
        private Vector3 fishOriginPos;
        private Vector3 myOriginPos;

        private Transform target;

        public void Init(Transform target)
        {
            fishOriginPos = target.position;
            myOriginPos = this.transform.position;

            this.target = target;
        }

        public void SetParent(Transform parent)
        {
            if (this.transform != null || parent != null)
            {
                this.transform.SetParent(parent);
            }
        }

        private void Update()
        {
            if (target != null)
            {
                this.transform.localEulerAngles = new Vector3(0, 90, 90);
                // Example: if the fish moved from (0,0,0) to (2,1,0), the container sits 2 units
                // right of and 1 unit above where it started.
                Vector3 offset = target.position - fishOriginPos;

                this.transform.position = new Vector3(myOriginPos.x + offset.x, myOriginPos.y + offset.y,
                    myOriginPos.z + offset.z);
            }
        }
    }
}
