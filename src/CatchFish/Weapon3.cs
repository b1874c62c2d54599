/*
 * Charge weapon: holding the press builds a charge from 0 to 1 that scales bullet attack, bullet
 * speed and the width of a charge bar. EnergyCharge records the start time on the first press
 * after a reset and turns elapsed time into ChargeEnegyPercent. ShotBullet fires once the charge
 * reaches chargeTimeRange[0]. Otherwise it sets chargeHelp, and Update tops up the charge before
 * firing through the base. Both paths end in ResetValue. BulletShot spawns a Bullet3 at each fire
 * point using the charged values.
 */
using UnityEngine;


namespace CatchFish
{
    public class Weapon3 : WeaponBase
    {
        [SerializeField] private SpriteRenderer renderer;

        /// <summary>
        /// Element 0 is the minimum charge fraction needed to fire; element 1 is the number of
        /// seconds needed for a full charge.
        /// </summary>
        private float[] chargeTimeRange;
        /// <summary>
        /// Exponent applied to the time fraction, which shapes the charge curve.
        /// </summary>
        private float chargeFactor;

        private Vector2 renderSize;
        private bool playSound;

        private bool chargeHelp;

        private float time;

        void Awake()
        {
            renderSize = renderer.size;
            // The bar starts at zero width with its full height, so it is hidden until charging
            // begins.
            renderer.size = new Vector2(0, renderSize.y);

            chargeTimeRange = StringUtility.GetFloatValue(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(75).configure);
            chargeFactor = float.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(76).configure, System.Globalization.CultureInfo.InvariantCulture);

            time = 0;
            firstPress = true;
        }

        public override void OnPress()
        {
            if (_cd > 0) return;
            base.OnPress();

            if (CatchFishUIController.CurPropItem != null || CatchFishUIController.OnUseProp)
            {
                return;
            }
            
            if (!playSound)
            {
                playSound = true;
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(63).sound);
            }

            EnergyCharge();
        }

        protected override void ShotBullet()
        {
            if (_cd > 0) return;

            onPress = false;
            if (CatchFishDataManager.Instance.ChargeEnegyPercent < chargeTimeRange[0])
            {
                chargeHelp = true;
                return;
            }

            _cd = WeaponData.initAtkSpeed;
            OnRotate();
            OnFire();

            ResetValue();
        }

        public override void OnFireAnimPlay()
        {
        }

        private bool firstPress = true;

        protected void EnergyCharge()
        {
            if (firstPress)
            {
                time = Time.time;
                firstPress = false;
            }

            // Example: chargeTimeRange[1] = 2 and chargeFactor = 2. Held for 1 s, d = 0.5 and the
            // charge is 0.25; held for 3 s, d is clamped to 1 and the charge is 1.
            float d = (Time.time - time) / chargeTimeRange[1];
            CatchFishDataManager.Instance.ChargeEnegyPercent = Mathf.Pow(Mathf.Min(d, 1), chargeFactor);
            EnergyCharge1();
        }

        protected override void Update()
        {
            base.Update();

            if (chargeHelp)
            {
                if (CatchFishDataManager.Instance.ChargeEnegyPercent < chargeTimeRange[0])
                {
                    // Example with a threshold of 0.3: a charge of 0.05 becomes 0.25, then is
                    // clamped to 0.3 on the next frame, and the shot fires on the frame after
                    // that.
                    CatchFishDataManager.Instance.ChargeEnegyPercent += 0.2f;
                    if (CatchFishDataManager.Instance.ChargeEnegyPercent > chargeTimeRange[0])
                    {
                        CatchFishDataManager.Instance.ChargeEnegyPercent = chargeTimeRange[0];
                    }

                    EnergyCharge1();
                }
                else
                {
                    chargeHelp = false;
                    // Calls the base ShotBullet rather than this override, so the threshold branch
                    // is not re-entered.
                    base.ShotBullet();
                    ResetValue();
                }
            }
        }

        /// <summary>
        /// 重置值
        /// </summary>
        private void ResetValue()
        {
            firstPress = true;
            CatchFishDataManager.Instance.ChargeEnegyPercent = 0;
            // Vector2.zero also zeroes the height; EnergyCharge1 restores it from renderSize on
            // the next charge.
            renderer.size = Vector2.zero;

            if (playSound)
            {
                playSound = false;
                SingleTonBase<AudioController>.Instance.SoundStop(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(63).sound);
            }
        }

        /// <summary>
        /// Both hold -1 until the first charge is computed.
        /// </summary>
        float _initAttck = -1;
        float _initVelocity = -1;

        private void EnergyCharge1()
        {
            // Example: initAttack 100 at a charge of 0.25 gives 25, rounded to a whole number.
            _initAttck = Mathf.RoundToInt(WeaponData.initAttack * CatchFishDataManager.Instance.ChargeEnegyPercent);
            _initVelocity = Mathf.RoundToInt(WeaponData.initSpeed * CatchFishDataManager.Instance.ChargeEnegyPercent);

            renderer.size = new Vector2(renderSize.x * CatchFishDataManager.Instance.ChargeEnegyPercent, renderSize.y);
        }

        protected override void BulletShot()
        {
            for (int i = 0; i < transFirePosArr.Length; i++)
            {
                GameObject bullet =
                    GameObject.Instantiate(WeaponData.bullet.LoadFromResource<GameObject>(), transFirePosArr[i]) as
                        GameObject;
                bullet.transform.position = transFirePosArr[i].position;

                bullet.SetActive(true);
                Bullet3 bullet1 = bullet.GetComponent<Bullet3>();
                // Bullets are parented three levels above the turret's parent, so they don't move
                // with the turret.
                bullet1.SetParent(transPaoTai.parent.parent.parent);

                bullet1.Init(WeaponData, _initAttck, _initVelocity);
                bullet1.SetAxis(transFirePosArr[i]);
                bullet1.Fire(BulletMovedBack);
            }
        }
    }
}
