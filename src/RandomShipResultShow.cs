/*
 * Fills the result card for a drawn ship: icon, localized name and description, and five stat
 * bars. Each bar gets the ship's base stat divided by the maximum the weapon data manager reports
 * for that stat, always animated without the growth effect.
 */
using UnityEngine;
using UnityEngine.UI;

public class RandomShipResultShow:MonoBehaviour
{
    [SerializeField]
    private Image imgIcon;
    [SerializeField]
    private ImageFillAmount        imgAttack            ;
    [SerializeField]
    private ImageFillAmount        imgATKSpeed          ;
    [SerializeField]
    private ImageFillAmount        imgSpeed             ;
    [SerializeField]
    private ImageFillAmount        imgRange             ;
    [SerializeField]
    private ImageFillAmount        imgEnergyConsumption ;
    [SerializeField]
    private Text txtName;
    [SerializeField]
    private Text txtDes;
 
    [SerializeField]
    private Sprite[] shipIcons;
    public void Init(WeaponData weaponData)
    {
        ShowShipData(weaponData);
    }

    private void ShowShipData(WeaponData weaponData)
    {
        bool up = false;
        // Icons are indexed by type - 1, so shipIcons must be ordered by ship type starting at
        // type 1.
        imgIcon.sprite = GetShipIcon(weaponData);
        imgAttack.SetFillAmount(weaponData.initAttack / DataManagerBase<WeaponDataManager, WeaponVO>.Instance.MaxAttack, up);
        // Attack speed is inverted before scaling, e.g. initAtkSpeed 0.5 becomes 2, and with
        // MaxATKSpeed 4 the bar fills to 0.5.
        imgATKSpeed.SetFillAmount(1 / weaponData.initAtkSpeed / DataManagerBase<WeaponDataManager, WeaponVO>.Instance.MaxATKSpeed, up);
        imgSpeed.SetFillAmount(weaponData.initSpeed / DataManagerBase<WeaponDataManager, WeaponVO>.Instance.MaxSpeed, up);
        imgRange.SetFillAmount(weaponData.initRange / DataManagerBase<WeaponDataManager, WeaponVO>.Instance.MaxRange, up);
        imgEnergyConsumption.SetFillAmount(weaponData.energyConsumption / DataManagerBase<WeaponDataManager, WeaponVO>.Instance.MaxEnergyConsumption, up);
        txtName.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(weaponData.name);
        txtDes.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(weaponData.desc);
    }

    private Sprite GetShipIcon(WeaponData weaponData)
    {
        return shipIcons[weaponData.type-1];
    }
}
