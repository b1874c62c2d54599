/*
 * Popup for one ship level, opened through Init, which picks the sprite by shipData.lv. Normal
 * mode shows the normal panel with the name and either the locked state with a progress text or
 * the owned state. Up mode shows the upgrade panel, placing and sizing the icon from a per-level
 * table. That table and the cached RectTransform are built once, on the first up-mode call.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShipUpUIPopupPanel : UIBaseView {

    [SerializeField] private GameObject goNormalPanel;

    [SerializeField]
    private Image imgBg;

    [SerializeField]
    private Image imgIcon;

    [SerializeField]
    private Sprite[] sprShipIcon;

    [SerializeField]
    private GameObject goLock;

    [SerializeField]
    private Text txtName;

    [SerializeField]
    private Text txtPower;

    [SerializeField]
    private GameObject goDontGetPanel;
    [SerializeField]
    private Text txtAchieveGrade;

    [SerializeField]
    private GameObject goHadGetPanel;

    [SerializeField]
    private GameObject goUpPanel;

    [SerializeField]
    private Button btnCloseUp;

    [SerializeField]
    private Image imgIconUp;

    [SerializeField]
    private Text txtNameUp;

    private RectTransform rectIconUp;

    /// <summary>
    /// One entry per level, indexed by shipData.lv; the nine entries cover levels 0 to 8.
    /// </summary>
    private List<IconPosAndSize> iconPosAndSizes = new List<IconPosAndSize>();
    private Sprite iconSpr;

    void Awake() {
        btnCloseUp.AddListener(() => Close());
    }

    private void InitIconData() {
        // The count check builds the table only once, and rectIconUp is cached here too, so up
        // mode relies on this call.
        if (iconPosAndSizes.Count > 0) return;

        rectIconUp = imgIconUp.GetComponent<RectTransform>();

        // Each entry holds the anchored x and y followed by the sizeDelta width and height.
        iconPosAndSizes.Add(new IconPosAndSize(23f, 88f, 576, 456));
        iconPosAndSizes.Add(new IconPosAndSize(51f, 94f, 576, 456));
        iconPosAndSizes.Add(new IconPosAndSize(30f, 84f, 576, 456));
        iconPosAndSizes.Add(new IconPosAndSize(25f, 84f, 576, 456));
        iconPosAndSizes.Add(new IconPosAndSize(45f, 82f, 576, 456));
        iconPosAndSizes.Add(new IconPosAndSize(45f, 70f, 576, 456));
        iconPosAndSizes.Add(new IconPosAndSize(45f, 95f, 490, 390));
        iconPosAndSizes.Add(new IconPosAndSize(67f, 85f, 490, 390));
        iconPosAndSizes.Add(new IconPosAndSize(67f, 95f, 490, 390));
    }

    public void Init(PowerData shipData, bool isUp = false) {
        Open();
        // lv indexes sprShipIcon directly, so it must be within that array.
        iconSpr = sprShipIcon[shipData.lv];
        if (!isUp) {
            imgBg.gameObject.SetActive(true);
            goNormalPanel.SetActive(true);
            goUpPanel.SetActive(false);
            var num = 0;
            var count = 0;
            imgIcon.sprite = iconSpr;
            txtName.text = LanguageDataManager.Instance.GetLanguage(shipData.name);
            if (count != 0) {
                goDontGetPanel.SetActive(false);
                goLock.SetActive(false);
                goHadGetPanel.SetActive(true);
            } else {
                goLock.SetActive(true);
                goDontGetPanel.SetActive(true);
                goHadGetPanel.SetActive(false);
                // For example, num 0 gives the rich text "<color=#AAF821>0</color>/1", with only
                // the numerator coloured.
                txtAchieveGrade.text = string.Format("<color=#AAF821>{0}</color>/{1}", num, 1);
            }
        } else {
            InitIconData();

            goNormalPanel.SetActive(false);
            goUpPanel.SetActive(true);
            imgBg.gameObject.SetActive(false);

            imgIconUp.sprite = iconSpr;
            txtNameUp.text = LanguageDataManager.Instance.GetLanguage(shipData.name);

            // For example, lv 7 places the icon at (67, 85) with a size of 490 by 390.
            IconPosAndSize iconPosAndSize = iconPosAndSizes[shipData.lv];
            rectIconUp.anchoredPosition = new Vector2(iconPosAndSize.x, iconPosAndSize.y);
            rectIconUp.sizeDelta = new Vector2(iconPosAndSize.width, iconPosAndSize.height);
        }
    }

    protected override void Close() {
        base.Close();
    }

    /// <summary>
    /// Plain holder for the anchored position and size of one level's upgrade icon.
    /// </summary>
    public class IconPosAndSize {
        public float x;
        public float y;
        public float width;
        public float height;

        public IconPosAndSize(float x, float y, float width, float height) {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }
}
