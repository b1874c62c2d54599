/*
 * Runs the player's ship: its start animation, weapon loading, input forwarding and floating
 * currency gains. Init plays the start animation and instantiates the weapon prefab named by
 * WeaponData under weaponGrid. AnimEnd either opens the guide tips or, in test mode, calls
 * GameStart, which sets startAnimEnd so that OnPress and OnPressUp reach the weapon. Each currency
 * add event from CatchFishDataManager spawns a FishCoinItem from the "FishCoin" pool, delayed by
 * 0.3 s when an earlier item is still playing.
 */
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;

namespace CatchFish
{
    public class ShipController : MonoBehaviour
    {
        [SerializeField] private Transform weaponGrid;

        [SerializeField] private Transform attackPoint;
        [SerializeField] private Animator anim;

        [SerializeField] private Transform[] penMoPoints;

        [SerializeField] private Transform doubleHitEffectPoint;

        [SerializeField] private Transform getMoneyGrid;


        private SpawnPool pool;

        private GameObject coinPref;
        private WeaponBase weapon;
        public WeaponBase Weapon => weapon;

        /// <summary>
        /// Input gate; false until GameStart runs.
        /// </summary>
        private bool startAnimEnd;

        /// <summary>
        /// Maps each pooled coin transform to whether its animation is playing. Play sets the entry
        /// to true and OnAnimEnd sets it back to false; entries are kept and reused.
        /// </summary>
        private Dictionary<Transform, bool> isPlayEndDic = new Dictionary<Transform, bool>();

        private void Awake()
        {
            coinPref = Utility.LoadFromResource<GameObject>("Catch_Fish/FishCoinItem");
            CatchFishDataManager.Instance.OnGoldAdd += OnMoneyChanged;
            CatchFishDataManager.Instance.OnFishGoldAdd += OnFishGoldAdd;
            CatchFishDataManager.Instance.OnZuanAdd += OnZuanAdd;

            // Moves the weapon grid one unit further along its local Z axis.
            weaponGrid.localPosition =
                new Vector3(weaponGrid.localPosition.x, weaponGrid.localPosition.y, weaponGrid.localPosition.z + 1);
        }

        private void OnFishGoldAdd()
        {
            ShowMoney(108);
        }

        private void OnZuanAdd()
        {
            ShowMoney(109);
        }

        private void OnMoneyChanged()
        {
            ShowMoney(100);
        }

        private void ShowMoney(int currencyType)
        {
            // The pool is looked up lazily. If no pool named "FishCoin" is registered, it stays
            // null.
            if (pool == null)
            {
                PoolManager.Pools.TryGetValue("FishCoin", out pool);
            }

            if (coinPref == null)
            {
                coinPref = Utility.LoadFromResource<GameObject>("Catch_Fish/FishCoinItem");
            }

            bool delay = false;
            // A single item still playing is enough to delay this one.
            foreach (var end in isPlayEndDic)
            {
                if (isPlayEndDic[end.Key])
                {
                    delay = true;
                    break;
                }
            }

            // The delay is a flat 0.3 s; Play then runs whether or not the earlier item has
            // finished.
            if (delay)
            {
                StartCoroutine(DelayToPlay(currencyType));
            }
            else
            {
                Play(currencyType);
            }
        }

        IEnumerator DelayToPlay(int currencyType)
        {
            yield return new WaitForSeconds(0.3f);
            Play(currencyType);
        }

        private void Play(int currencyType)
        {
            var item = pool.Spawn(coinPref).GetComponent<FishCoinItem>();
            // Reactivation is needed because FishCoinItem.AnimEnd deactivated the object before it
            // was despawned.
            item.gameObject.SetActive(true);

            item.Init(currencyType, OnAnimEnd);

            isPlayEndDic[item.transform] = true;
        }


        private void OnAnimEnd(Transform trans)
        {
            pool.Despawn(trans);
            // Despawns first, then marks the item idle so the next ShowMoney plays without delay.
            isPlayEndDic[trans] = false;
        }


        public void Init()
        {
            PlayStarAnim();
            LoadWeapon();
        }

        public void PlayStarAnim()
        {
            anim.SetTrigger("start");
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(64).sound);
        }

        public void AnimEnd()
        {
            if (!CatchFishScenesController.Instance.isTest)
            {
                UIWindowManager.Instance.OpenGuideTips();
            }
            else
            {
                GameStart();
            }
        }

        public void GameStart(int step = 0)
        {
            startAnimEnd = true;
            CatchFishScenesController.Instance.GameStarted = true;
            // Step 1 also fires PropGuideBegin, if it has subscribers.
            if (step == 1)
            {
                CatchFishScenesController.Instance.PropGuideBegin?.Invoke();
            }
        }

        public Transform GetFishAttackPos()
        {
            return attackPoint;
        }

        public void PlayDianJiAnim()
        {
            anim.SetTrigger("dianji");
        }

        public int GetMojiAttackPointCount()
        {
            return penMoPoints.Length;
        }

        public Transform GetMojiAttackPoint(int index)
        {
            // The index is not range checked; valid values run from 0 to GetMojiAttackPointCount()
            // - 1.
            return penMoPoints[index];
        }

        private void LoadWeapon()
        {
            var weaponData = CatchFishDataManager.Instance.WeaponData;

            // Old weapon children are removed first so only one weapon sits in the grid. The
            // loaded prefab is set active so the instance starts active.
            Utility.DestoryAllChild(weaponGrid);
            var weaponPref = Utility.LoadFromResource<GameObject>(weaponData.model);
            weaponPref.SetActive(true);
            GameObject go = GameObject.Instantiate(weaponPref, weaponGrid);

            weapon = go.GetComponent<WeaponBase>();
            weapon.Init();
        }

        public void OnPress()
        {
            // Presses are ignored until the start sequence is done, the game is running and it
            // isn't paused.
            if (!startAnimEnd || !CatchFishScenesController.Instance.IsGameRun ||
                CatchFishScenesController.Instance.IsGamePause)
            {
                return;
            }

            weapon.OnPress();
        }

        public void OnPressUp()
        {
            if (!startAnimEnd || !CatchFishScenesController.Instance.IsGameRun ||
                CatchFishScenesController.Instance.IsGamePause)
            {
                return;
            }

            weapon.OnPressUp();
        }


        public void BeenAttack()
        {
            anim.SetTrigger("play");
        }


        private void Update()
        {
        }
    }
}
