/*
 * Keeps an emoji holder moving with a fish by adding the fish's displacement since Init to the
 * holder's own starting position.
 */
using UnityEngine;

namespace CatchFish
{
    public class FishEmojiGrid : MonoBehaviour
    {
        Vector3 fishOriginPos;
        Vector3 myOriginPos;
        Transform target;
        
        public void Init(Transform target)
        {
            fishOriginPos = target.position;
            myOriginPos = this.transform.position;
            this.target = target;
        }

        public void SetParent(Transform parent)
        {
            transform.SetParent(parent);
        }

        void Update()
        {
            if(target != null)
            {
                // Rotation is reset every frame. If the fish has moved by (1, 0, 2) since Init,
                // this object sits at its start position plus (1, 0, 2).
                transform.localEulerAngles = new Vector3(0, 90, 90);
                Vector3 offset = target.position - fishOriginPos;
                transform.position = new Vector3(myOriginPos.x + offset.x, myOriginPos.y + offset.y, myOriginPos.z + offset.z);
            }
        }
    }
}
