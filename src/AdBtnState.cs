/*
 * Shows either an ad icon or a ticket icon with the current count on a button, depending on
 * whether the singleton's AdTicket is above zero. OnEnable subscribes to OnAdTicketChanged and
 * redraws at once, and OnDisable unsubscribes, so the button follows every change only while it is
 * active.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdBtnState : MonoBehaviour
{
    [SerializeField] bool initAdIcon = true;
    [SerializeField] Image imgAdIcon;
    [SerializeField] Image imgTicketIcon;
    [SerializeField] Text txtTicketNum;

    const string adIconStr = "UI/Common/ad";

    // Start is called before the first frame update
    void Start()
    {
        imgTicketIcon.sprite = Utility.GetCurrencyIcon(113);

        // When false, the ad icon keeps whatever sprite the Image already holds.
        if (initAdIcon)
        {
            imgAdIcon.sprite = Utility.LoadFromResource<Sprite>(adIconStr);
        }
    }

    private void OnEnable()
    {
        AquariumMainGame.Instance.OnAdTicketChanged += OnAdTicketChanged;
        ShowData();
    }

    void ShowData()
    {
        if (AquariumMainGame.Instance.AdTicket > 0)
        {
            imgAdIcon.gameObject.SetActive(false);
            imgTicketIcon.gameObject.SetActive(true);
            txtTicketNum.text = AquariumMainGame.Instance.AdTicket.ToString();
        }
        else
        {
            imgAdIcon.gameObject.SetActive(true);
            imgTicketIcon.gameObject.SetActive(false);
        }
    }

    private void OnDisable()
    {
        AquariumMainGame.Instance.OnAdTicketChanged -= OnAdTicketChanged;
    }

    void OnAdTicketChanged()
    {
        ShowData();
    }
}
