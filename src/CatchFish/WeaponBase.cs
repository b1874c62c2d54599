/*
 * Base turret that handles press and release input, aiming, cooldown and firing for the weapon
 * types. OnPress marks the weapon as held. Update counts down _cd in scaled time, turns the turret
 * toward the pointer while held and ready, and places the gun sight where the ray hits the map
 * layer. OnPressUp first tries to launch the selected prop; otherwise ShotBullet fires once _cd
 * has run out and resets it to initAtkSpeed. Init must run before aiming, because it creates the
 * GunSight that OnRotate and SetGunSightShow use.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace CatchFish
{
    public abstract class WeaponBase : MonoBehaviour
    {
        /// <summary>
        /// Distance beyond which the sight turns red. Init replaces it with WeaponData.initRange,
        /// and SetSunsightType changes it per prop.
        /// </summary>
        [Tooltip("瞄准器变红警戒值")]
        protected float warningDistance = 8f;
        [SerializeField]
        protected Transform transPaoTai;
        [SerializeField]
        protected GameObject[] goBullets;
        [SerializeField]
        protected Transform[] transFirePosArr;
        [SerializeField]
        protected Transform transGunSight;
        [SerializeField]
        protected float weaponRotateMinAngle = 90;
        [SerializeField]
        protected float weaponRotateMaxAngle = 270;
        /// <summary>
        /// Seconds until the next shot. Any value of zero or less means ready.
        /// </summary>
        protected float _cd ;
        /// <summary>
        /// Also serves as the marker that the sight has been created, so Init instantiates it only
        /// once per weapon.
        /// </summary>
        private GameObject gunSightPref;
        /// <summary>
        /// The prop prefabs are loaded on first use and reused for later launches.
        /// </summary>
        protected GameObject goPropDiandanPref;
        protected GameObject goPropYuErPref;
        protected GameObject goPropYuwangPref;
      
        /// <summary>
        /// 跑台旋转坐标
        /// </summary>
        private Vector3 paoTaiPos;

        private WeaponData weaponData;
        /// <summary>
        /// Fetched from CatchFishDataManager on first access; the reference is then kept for this
        /// component's lifetime.
        /// </summary>
        public WeaponData WeaponData
        {
            get
            {
                if (weaponData == null)
                {
                    weaponData =CatchFishDataManager.Instance.WeaponData;
                }
                return weaponData;
            }
        }

        protected GunSight gunSight;
        /// <summary>
        /// 是否按住了
        /// </summary>
        protected bool onPress;
        /// <summary>
        /// 是否取消发射
        /// </summary>
        protected bool attackQuit;
        /// <summary>
        /// 红色警戒
        /// </summary>
        protected bool warning;//此标识鱼近的时候为false

        protected bool onFire;
        //记录点击的位置

        protected Vector3 curHitPoint;

        private void Awake()
        {
            paoTaiPos = transPaoTai.position;
        }

        /// <summary>
        /// 切换武器
        /// </summary>
        public void Init()
        {
            warningDistance = WeaponData.initRange;
            // Resets the turret to a 90-degree yaw whenever the weapon is switched in.
            transPaoTai.localEulerAngles = new Vector3(0, 90, 0);
            if(gunSightPref == null)
            {
                gunSightPref = Utility.LoadFromResource<GameObject>("Catch_Fish/Weapon/GunSight");
                var goGunSight = GameObject.Instantiate(gunSightPref, transGunSight);
                goGunSight.SetActive(true);
                gunSight = goGunSight.GetComponent<GunSight>();
                gunSight.Init(PropType.None);
            }
        }
        /// <summary>
        /// 切换道具时设置瞄准器
        /// </summary>
        /// <param name="propType"></param>
        public void SetSunsightType(PropType propType)
        {
            gunSight.Init(propType);
            // Prop types not listed leave warningDistance as it was.
            switch (propType)
            {
                case PropType.None:
                case PropType.YuWang:
                    warningDistance = WeaponData.initRange;
                    break;
                case PropType.YuEr:
                case PropType.DianDan:
                    // Bait and electric props use a fixed range of 20 instead of the weapon's
                    // range.
                    warningDistance = 20;
                    break;
                default:
                    break;
            }
        }
        public abstract void OnFireAnimPlay();
        public virtual void OnPress()
        {
            onPress = true;
        }
        /// <summary>
        /// 抬起发射
        /// </summary>
        public void OnPressUp()
        {
            // A launched prop takes the place of a bullet for this release. attackQuit is cleared
            // so the next press starts fresh.
            if(ShotPropItem())
            {
                attackQuit = false;
                return;
            }
            ShotBullet();
        }
        /// <summary>
        /// 发射道具
        /// </summary>
        /// <returns></returns>
        private bool ShotPropItem()
        {
            // onPress is cleared before the prop check, so the sight hides on release even when no
            // prop is selected.
            onPress = false;
            if(CatchFishUIController.CurPropItem != null)
            {
                // The turret turns to the release point before the prop is spawned at the turret
                // position.
                OnRotate();
                switch(CatchFishUIController.CurPropItem.propItemData.Type)
                {
                    case PropType.YuEr:
                        if(goPropYuErPref == null)
                        {
                            goPropYuErPref = Utility.LoadFromResource<GameObject>("Catch_Fish/Props/PropYuEr");
                        }
                        PropYuEr propYuEr = GameObject.Instantiate(goPropYuErPref, transPaoTai).GetComponent<PropYuEr>();
                        propYuEr.transform.position = transPaoTai.position;
                        propYuEr.gameObject.SetActive(true);
                        propYuEr.Init(transPaoTai.parent.parent.parent, CatchFishUIController.CurPropItem.propItemData.BuffData);
                        propYuEr.Fire(GetMapPoint());
                        break;
                    case PropType.YuWang:
                        if(goPropYuwangPref == null)
                        {
                            goPropYuwangPref = Utility.LoadFromResource<GameObject>("Catch_Fish/Props/PropYuWang");
                        }
                        PropYuWang propYuWang = GameObject.Instantiate(goPropYuwangPref, transPaoTai).GetComponent<PropYuWang>();
                        propYuWang.transform.position = transPaoTai.position;
                        propYuWang.gameObject.SetActive(true);
                        propYuWang.Init( transPaoTai.parent.parent.parent, CatchFishUIController.CurPropItem.propItemData.BuffData);
                        // The net prop also takes the weapon's fishnetRange. This line reads the
                        // weaponData field directly rather than the WeaponData property.
                        propYuWang.Fire(GetMapPoint(), weaponData.fishnetRange);
                        break;
                    case PropType.DianDan:
                        if(goPropDiandanPref == null)
                        {
                            goPropDiandanPref = Utility.LoadFromResource<GameObject>("Catch_Fish/Props/PropDianDan");
                        }
                        PropDianDan propDianDan = GameObject.Instantiate(goPropDiandanPref, transPaoTai).GetComponent<PropDianDan>();
                        propDianDan.transform.position = transPaoTai.position;
                        propDianDan.gameObject.SetActive(true);
                        propDianDan.Init( transPaoTai.parent.parent.parent, CatchFishUIController.CurPropItem.propItemData.BuffData);
                        propDianDan.Fire(GetMapPoint());
                        break;
                }
                // The prop is consumed after launch. Returning true makes OnPressUp skip the
                // bullet shot.
                CatchFishUIController.CurPropItem.UsePropItem();
                return true;
            }
            return false;
        }


        /// <summary>
        /// 发射子弹
        /// </summary>
        protected virtual void ShotBullet()
        {
            onPress = false;
            if (_cd > 0)
            {
                return;
            }
            // Example: with an initAtkSpeed of 0.5 at 60 fps, about 30 frames pass before the
            // weapon is ready again.
            _cd = WeaponData.initAtkSpeed;
            OnRotate();
            OnFire();
        }

        /// <summary>
        /// 是否退出发射
        /// </summary>
        /// <param name="quit"></param>
        public void OnAttackQuit(bool quit)
        {

            attackQuit = quit;

        }

        /// <summary>
        /// 关闭瞄准器
        /// </summary>
        public void CloseGunSight()
        {
            attackQuit = false;
            onPress = false;
            transGunSight.gameObject.SetActive(false);
        }
        protected Vector3 GetMapPoint()
        {
            Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            // The depth is flattened to 0, so the turret always aims at a point in the z = 0
            // plane.
            return new Vector3(point.x, point.y, 0);
        }
        /// <summary>
        /// 旋转
        /// </summary>
        protected void OnRotate()
        {
            OnRotate(GetMapPoint());
        }
        /// <summary>
        /// 旋转
        /// </summary>
        protected void OnRotate(Vector3 targetPos)
        {
            // warning is cleared on every turn, so the sight's colour in SetGunSightShow then
            // depends only on distance.
            warning = false;
            transPaoTai.LookAt(targetPos);
            // Only the yaw from LookAt is kept, so the turret stays level.
            float y = transPaoTai.localEulerAngles.y;
            gunSight.SetColor(Color.white);
            //鱼近的时候为白色
            gunSight.SetColor(Color.white);
            transPaoTai.localEulerAngles = new Vector3(0, y, 0);
        }
        /// <summary>
        /// 开火
        /// </summary>
        public void OnFire()
        {
            onFire = true;
            for (int i = 0; i < goBullets.Length; i++)
            {
                // Bullet models stay hidden until Update sees the cooldown reach zero or below.
                goBullets[i].SetActive(false);
            }
            OnFireAnimPlay();
            BulletShot();
            AudioController.Instance.SoundPlay(SoundDataManager.Instance.GetSoundData(60).sound);
            //扣除能量电池 
            CatchFishDataManager.Instance.Energy -= WeaponData.energyConsumption;
        }

        /// <summary>
        /// 发射子弹
        /// </summary>
        protected virtual void BulletShot()
        {
            for (int i = 0; i < transFirePosArr.Length; i++)
            {
                // The bullet prefab named by WeaponData.bullet is loaded and instantiated at each
                // fire point on every shot.
                var bulletPlay = Instantiate(Utility.LoadFromResource<GameObject>(WeaponData.bullet), transFirePosArr[i]);
                bulletPlay.transform.position = transFirePosArr[i].position;
                bulletPlay.SetActive(true);
                BulletBase bullet = bulletPlay.GetComponent<BulletBase>();
                bullet.SetParent(transPaoTai.parent.parent.parent);
                bullet.Init(WeaponData);
                bullet.SetAxis(transFirePosArr[i]);
                bullet.Fire(BulletMovedBack);
            }
        }

        protected void BulletMovedBack()
        {
            
        }

        protected virtual void Update()
        {
            // While paused, the held press is dropped each frame so the sight hides, and the
            // cooldown does not count down.
            if (CatchFishScenesController.Instance.IsGamePause)
            {
                onPress = false;
                SetGunSightShow();
                return;
            }
           
            _cd -= Time.deltaTime;
            // While held and ready, the turret follows the pointer each frame.
            if (onPress && _cd <= 0)
            {
                OnRotate();
            }
            SetGunSightShow();
            if (_cd <= 0)
            {
                for (int i = 0; i < goBullets.Length; i++)
                {
                    goBullets[i].SetActive(true);
                }
            }
        }
        protected virtual void SetGunSightShow()
        {
            if (onPress)
            {
                if (attackQuit)
                {
                    transGunSight.gameObject.SetActive(false);
                    return;
                }
                // If the ray misses the map, the sight keeps its last position and visibility.
                if (HitMap())
                {
                    transGunSight.gameObject.SetActive(true);
                    Vector3 localPos = transform.InverseTransformPoint(curHitPoint);
                    transGunSight.localPosition = new Vector3(localPos.x, 240f, localPos.z);
                    // Distance is measured in XY between the sight and the weapon. Example: with
                    // warningDistance 8, a sight 10 units away turns red.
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
            else
            {
                transGunSight.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Raycasts against layer 13 for an object tagged fishmap. On a hit it updates curHitPoint
        /// as a side effect; on a miss it returns false and leaves curHitPoint unchanged.
        /// </summary>
        private bool HitMap()
        {
            bool hit = false;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            int layer = 1 << 13;
            RaycastHit rayHit;
            if (Physics.Raycast(ray, out rayHit, 300, layer))//返回碰撞信息
            {
                GameObject hitGo = rayHit.collider.gameObject;
                if (hitGo.tag == "fishmap")
                {
                    curHitPoint = rayHit.point;
                    hit = true;
                }
            }
            return hit;
        }

    }
}
