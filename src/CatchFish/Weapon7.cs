/*
 * Laser weapon that can lock onto a fish while the player holds a press. Each frame, Update counts
 * down the cooldown, turns the turret toward the locked fish or the pointer, and calls
 * SetGunSightShow. SetGunSightShow uses AimAt to raycast for a fish on layer 12 or a map point on
 * layer 13. A lock lasts while the fish stays active and within breakDistance of the point where
 * it was first hit; during that time the sight follows the fish and a looping sound plays. Release
 * fires through ShotBullet, and each Bullet7 gets the locked fish, or the fish under the pointer,
 * as its target.
 */
using DG.Tweening;
using UnityEngine;


namespace CatchFish
{
    /// <summary>
    /// 激光发射器
    /// </summary>
    public class Weapon7 : WeaponBase
    {
        /// <summary>
        /// 瞄准器断开跟踪的距离
        /// </summary>
        [SerializeField]
        [Tooltip("瞄准器断开跟踪的距离")]
        private float breakDistance = 0.5f;
        /// <summary>
        /// Fish locked during the current press. It is cleared on release, when the fish is
        /// inactive in the hierarchy, or when the fish moves farther than breakDistance from
        /// curHitPoint.
        /// </summary>
        private FishBase curAimedFish;
        /// <summary>
        /// True when the latest ray hit the map while no fish was locked; only then is the sight
        /// drawn at the map point.
        /// </summary>
        private bool hitMap;
        /// <summary>
        /// Tracks whether the looping lock sound is playing, so it starts once per lock and stops
        /// once on release.
        /// </summary>
        private bool playSounf;
        /// <summary>
        /// 按过弓不要开炮
        /// </summary>
        private bool hadPress;

        private void Awake()
        {
            curAimedFish = null;
        }

        public override void OnFireAnimPlay()
        {

        }

        public override void OnPress()
        {
            base.OnPress();
        }
        /// <summary>
        /// 发射子弹
        /// </summary>
        protected override void BulletShot()
        {
            // One Bullet7 is spawned per fire point, all sharing the same target.
            for (int i = 0; i < transFirePosArr.Length; i++)
            {
                var bulletPlay = Instantiate(Utility.LoadFromResource<GameObject>(WeaponData.bullet), transFirePosArr[i]);
                bulletPlay.transform.position = transFirePosArr[i].position;
                bulletPlay.SetActive(true);
                Bullet7 bullet7 = bulletPlay.GetComponent<Bullet7>();
                bullet7.SetParent(transPaoTai.parent.parent.parent);
                // Without a lock, GetTargetFish raycasts under the pointer and may return null
                // when no fish is there.
                bullet7.Init(WeaponData, curAimedFish != null ? curAimedFish.transform : GetTargetFish());
                bullet7.SetAxis(transFirePosArr[i]);
                bullet7.Fire(BulletMovedBack);
            }
        }

        private Transform GetTargetFish()
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The mask 1 << 12 selects layer 12 only. The ray is 300 units long and must hit an
            // object tagged fish.
            int layer = 1 << 12;
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 300, layer))
            {
                GameObject hitGo = hit.collider.gameObject;
                if (hitGo.tag == "fish")
                {
                    return hitGo.transform;
                }
            }
            return null;
        }
        protected override void SetGunSightShow()
        {
            // While a prop is selected or in use, the base sight logic handles aiming and no fish
            // is locked.
            if (CatchFishUIController.CurPropItem != null || CatchFishUIController.OnUseProp)
            {
                base.SetGunSightShow();
                return;
            }

            if (onPress)
            {
                // A swipe sets attackQuit, which hides the sight and skips locking for this frame.
                if (attackQuit)//滑动
                {
                    transGunSight.gameObject.SetActive(false);
                    return;
                }

                AimAt();

                // A locked fish that is no longer active in the hierarchy drops the lock and the
                // map-aim flag.
                if (curAimedFish != null && !curAimedFish.gameObject.activeInHierarchy)
                {
                    curAimedFish = null;
                    hitMap = false;
                }

                if (curAimedFish != null)
                {
                    //获取鱼的位置
                    transGunSight.gameObject.SetActive(true);
                    // curHitPoint is only refreshed when a different fish is hit, so this measures
                    // how far the fish has moved since it was locked. Example: with breakDistance
                    // 0.5, a fish that moves 0.6 from that point is released.
                    if (Vector3.Distance(curHitPoint, curAimedFish.transform.position) <= breakDistance)
                    {
                        if (!playSounf)
                        {
                            playSounf = true;
                            AudioController.Instance.SoundPlayLoop(SoundDataManager.Instance.GetSoundData(65).sound);
                        }

                        Vector3 localPos = transform.InverseTransformPoint(curAimedFish.transform.position);
                        // The sight keeps a fixed local height of 240, and its x and z follow the
                        // fish.
                        transGunSight.localPosition = new Vector3(localPos.x, 240f, localPos.z);
                    }
                    else
                    {
                        curAimedFish = null;
                        transGunSight.gameObject.SetActive(false);
                    }
                }
                else
                {
                    transGunSight.gameObject.SetActive(false);
                }
            }
            else
            {
                // Releasing the press clears the lock, hides the sight and stops the loop sound if
                // it was playing.
                curAimedFish = null;
                transGunSight.gameObject.SetActive(false);
                if (playSounf)
                {
                    playSounf = false;
                    AudioController.Instance.SoundStopLoop(SoundDataManager.Instance.GetSoundData(65).sound);
                }
            }

            // This branch runs when no fish is locked but the map was hit. It draws the sight at
            // the map point, turning it red when its XY distance from the weapon exceeds
            // warningDistance.
            if (onPress && curAimedFish == null && hitMap)
            {
                transGunSight.gameObject.SetActive(true);
                Vector3 localPos = transform.InverseTransformPoint(curHitPoint);
                transGunSight.localPosition = new Vector3(localPos.x, 240f, localPos.z);
                if (!warning && Vector3.Distance(new Vector3(transGunSight.position.x, transGunSight.position.y, 0), transform.position) <= warningDistance)
                {
                    gunSight.SetColor(Color.white);
                }
                else
                {
                    gunSight.SetColor(Color.red);
                }
            }

        }

        /// <summary>
        /// 瞄准鱼
        /// </summary>
        private void AimAt()
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Combined mask for layers 12 and 13, so one ray can hit either a fish or the map.
            int layer = 1 << 12 | 1 << 13;
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, 300, layer))//返回碰撞信息
            {
                GameObject hitGo = hit.collider.gameObject;
                // While a fish is locked, a map hit only clears hitMap and keeps the lock, so the
                // sight stays on the fish.
                if (hitGo.tag == "fishmap")
                {
                    if (curAimedFish == null)
                    {
                        curHitPoint = hit.point;
                        hitMap = true;
                    }
                    else
                    {
                        hitMap = false;
                    }
                    return;
                }
                else
                {
                    hitMap = false;
                }
                if (hitGo.tag == "fish")
                {
                    var fish = hitGo.GetComponent<FishBase>();
                    // Hitting the already-locked fish again leaves curHitPoint unchanged, which is
                    // what lets the distance check above break the lock.
                    if (fish != null && fish != curAimedFish)
                    {
                        curHitPoint = hit.point;
                        curAimedFish = fish;
                    }
                }
            }
        }

        protected override void ShotBullet()
        {
            // hadPress is set when Update has already turned the turret during the hold. A quick
            // tap never sets it, so the turret turns to the pointer here.
            if (!hadPress)
            {
                OnRotate();
            }
            onPress = false;
            hitMap = false;
            hadPress = false;
            // If the cooldown is still running, the release only resets the press state and fires
            // nothing.
            if (_cd > 0)
            {
                return;
            }
            // initAtkSpeed is used as the cooldown in seconds, counted down by Update.
            _cd = WeaponData.initAtkSpeed;
            OnFire();

        }

        //瞄准时，自动跟踪锁定的鱼.
        protected override void Update()
        {
            // Unlike the base Update, this one does not check IsGamePause, so the cooldown keeps
            // counting down during a pause.
            _cd -= Time.deltaTime;
            if (onPress && _cd <= 0)
            {
                hadPress = true;
                if (curAimedFish == null)
                {
                    OnRotate();
                }
                else
                {
                    // While locked, the turret turns toward the fish's position in the play plane
                    // rather than toward the pointer.
                    OnRotate(curAimedFish.GetFihWorldPosInPlane());
                }
            }
            SetGunSightShow();
            // Bullet models hidden by OnFire reappear once the cooldown reaches zero or below.
            if (_cd <= 0)
            {
                for (int i = 0; i < goBullets.Length; i++)
                {
                    goBullets[i].SetActive(true);
                }
            }

        }
    }
}
