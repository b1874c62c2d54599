/*
 * Shows one currency reward as its icon and an amount prefixed with "x", so 50 reads "x50".
 */
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

public class InnerItem : MonoBehaviour {
    [SerializeField]
    private Image imgIcon;

    [SerializeField]
    private Text txtNum;

    public void Init(MoneyShow money) {
        imgIcon.sprite = Utility.GetCurrencyIcon(money.Currency);
        txtNum.text = "x" + money.Amount;
    }
}
