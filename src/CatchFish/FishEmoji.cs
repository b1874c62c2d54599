/*
 * Shows a buff's icon over a fish through the Animator's "show" bool, and hides it once the buff's
 * duration has elapsed.
 */
using DG.Tweening;
using UnityEngine;

namespace CatchFish
{
    public class FishEmoji : MonoBehaviour
    {
        [SerializeField]
        SpriteRenderer imgEmoji;
        [SerializeField]
        Animator anim;

        BuffData buff;
        Transform target;

        int curType;////类别

        float time = 0;

        void Awake()
        {
        }

        public void Init(Transform target)
        {
            this.target = target;
        }

        /// <summary>
        /// Restarts the timer for each new buff; the icon is loaded from the buff's resource path.
        /// </summary>
        public void PlayEmoji(BuffData buff)
        {
            anim.SetBool("show", true);
            this.buff = buff;
            this.curType = buff.type;
            time = 0;
            imgEmoji.sprite = Utility.LoadFromResource<Sprite>(buff.icon);
        }

        public void DestroySelf()
        {
            anim.SetBool("show", false);
        }

        public void HideEmoji()
        {
            anim.SetBool("show", false);
        }

        void Update()
        {
            time += Time.deltaTime;
            // A buff time of 0 means no timeout; the icon stays until HideEmoji or DestroySelf
            // sets the bool to false.
            if(buff.time != 0 && time>=buff.time)
            {
                HideEmoji();
                return;
            }
        }
    }
}
