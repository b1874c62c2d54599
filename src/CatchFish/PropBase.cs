/*
 * Defines launched props. PropBase keeps its collider child disabled until the prop arrives, then
 * lets subclasses react to each object tagged "fish" that it touches. PropDianDan flies in an arc
 * and stays active for a configured time, shocking each eligible fish once. When the time runs
 * out, it ends the effect on the fish still alive and destroys itself. Init must run before Fire,
 * because Fire reparents under the parent stored by Init.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace CatchFish
{
    /// <summary>
    /// 道具基类：发射后移动到目标点，再通过子物体上的 BulletArrowColliderBase 检测碰到的鱼
    /// </summary>
    public abstract class PropBase : MonoBehaviour
    {
        protected BulletArrowColliderBase bulletArrow;
        protected Transform parent;
        protected bool moveTo;
        protected BuffData _buffData;
        protected Animator anim;

        protected virtual void Awake()
        {
            // A BulletArrowColliderBase must exist among the children, since Init and Fire use it
            // without a null check.
            bulletArrow = GetComponentInChildren<BulletArrowColliderBase>();
            anim = GetComponent<Animator>();
        }

        private void Start()
        {
            
        }

        /// <summary>
        /// 更新Buff道具说明（buffid）,赋值parent
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="buff"></param>
        public virtual void Init(Transform parent, BuffData buff)
        {
            // The collider stays off during flight, so fish passed on the way are not hit.
            bulletArrow.EnableCollider(false);
            _buffData = buff;
            this.parent = parent;
        }

        public virtual void Fire(Vector3 targetPos)
        {
            transform.SetParent(parent);
            // OnTriggerEnter is handed to the collider child as its callback, so its hits go
            // through the same tag check.
            bulletArrow.Init(OnTriggerEnter);
            MoveTo(targetPos, MoveEnd);
        }

        /// <summary>
        /// 直线运动到目标地点
        /// </summary>
        /// <param name="targetPos"></param>
        /// <param name="moveEnd"></param>
        protected abstract void MoveTo(Vector3 targetPos, Action moveEnd);
        /// <summary>
        /// 移动结束的处理，主要开启道具攻击到鱼的能力
        /// </summary>
        protected virtual void MoveEnd()
        {
            bulletArrow.EnableCollider(true);
        }

        /// <summary>
        /// 碰到鱼的父类，以父类使得一样的处理方法得到统一
        /// </summary>
        /// <param name="collision"></param>
        protected void OnCollisionEnter(Collision collision)
        {
            GameObject fishGo = collision.gameObject;
            // Only objects tagged "fish" count; a tagged object without FishBase is logged and
            // skipped.
            if (fishGo.tag == "fish")
            {
                FishBase fish = fishGo.GetComponent<FishBase>();
                if (fish != null)
                {
                    CatchFishEvent(fish);
                }
                else
                {
                    Debug.LogErrorFormat("鱼：{0}未挂载 FishBase 脚本", fishGo.name);
                }
            }
        }

        /// <summary>
        /// 碰到鱼的父类，以父类使得一样的处理方法得到统一
        /// </summary>
        protected void OnTriggerEnter(Collider other)
        {
            GameObject fishGo = other.gameObject;
            if (fishGo.tag == "fish")
            {
                FishBase fish = fishGo.GetComponent<FishBase>();
                if (fish != null)
                {
                    CatchFishEvent(fish);
                }
                else
                {
                    Debug.LogErrorFormat("鱼：{0}未挂载 FishBase 脚本", fishGo.name);
                }
            }
        }

        /// <summary>
        /// 每个不同的道具都要处理的捕获到鱼的结果的方法
        /// </summary>
        /// <param name="fish"></param>
        protected abstract void CatchFishEvent(FishBase fish);
        /// <summary>
        /// 其余同样目的但是不同道具需要处理正常结束（时间终结or外部特殊条件）的结果的方法
        /// </summary>
        protected abstract void OnPropEffectEnd();

        protected virtual void  Update()
        {
            
        }
    }


    /// <summary>
    /// 電蛋道具
    /// </summary>
    public class PropDianDan : PropBase
    {
        [SerializeField] private AnimationCurve curveYHigh;
        [SerializeField] private AnimationCurve curveYLow;
        [SerializeField] private float moveDuration = 0.5f;
        private List<FishBase> fishList = new List<FishBase>();
        private float cd;
        private float dianDanRange;
        private float _cd;
        private bool onBuff;

        protected override void Awake()
        {
            base.Awake();
            // Both values are parsed with the invariant culture, so a decimal point reads the same
            // under any device locale.
            cd = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(101).configure, System.Globalization.CultureInfo.InvariantCulture);
            dianDanRange = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(105).configure, System.Globalization.CultureInfo.InvariantCulture);
        }

        protected override void MoveTo(Vector3 targetPos, Action moveEnd)
        {
            //電蛋飛出聲
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(206).sound, 1f, false);
            // X and Y tween separately over the same duration, and the Y curve shapes the arc:
            // curveYHigh when the target is level or above, curveYLow when it is below. Z is not
            // moved, and the completion callback is attached to the X tween.
            transform.DOMoveY(targetPos.y, moveDuration).SetEase(targetPos.y >= transform.position.y ? curveYHigh : curveYLow);
            transform.DOMoveX(targetPos.x, moveDuration).OnComplete(() => {
                moveEnd?.Invoke();
            });
        }

        protected override void MoveEnd()
        {
            base.MoveEnd();
            // After the base enables the collider, its range is set and the active countdown
            // starts.
            bulletArrow.SetRange(dianDanRange);
            _cd = cd;
            //特效开启
            onBuff = true;
            anim.SetTrigger("show");

            //電蛋生成聲
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(207).sound, 1f, false);
        }

        protected override void CatchFishEvent(FishBase fish)
        {
            // Only fish with shockEffect 1 are affected, and the list keeps each one from being
            // shocked more than once by this prop.
            if (fish.FishItemData.shockEffect == 1)
            {
                if (fishList.Contains(fish))
                    return;
                fish.OnPropDoEffect(_buffData, null);
                fishList.Add(fish);
            }
        }

        protected override void OnPropEffectEnd()
        {
            // Entries that are gone as Unity objects, caught or destroyed are skipped; the rest
            // get their effect ended before the prop removes itself.
            for (int i = 0; i < fishList.Count; i++)
            {
                FishBase f = fishList[i];
                if (f == null)
                    continue;
                if (f.BeCatched || f.BeDestroyed)
                    continue;
                f.OnPropEffectEnd();
            }
            Destroy(gameObject);
        }

        protected override void Update()
        {
            if (onBuff)
            {
                // The countdown only runs while _cd is positive, so a configured duration of zero
                // or less never reaches OnPropEffectEnd.
                if (_cd > 0)
                {
                    _cd -= Time.deltaTime;
                    if (_cd <= 0)
                    {
                        onBuff = false;
                        OnPropEffectEnd();
                    }
                }
            }
        }
    }
}
