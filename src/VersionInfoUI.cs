/*
 * Shows a version notice. InitData must run before the upgrade button is clicked, because it
 * stores the VersionInfo whose DownLoadUrl the button opens and fills both texts from the CN entry
 * of GetDes().languages.
 */
using UnityEngine;
using UnityEngine.UI;

public class VersionInfoUI : MonoBehaviour
{
    [SerializeField]
    private Text tittle;
    [SerializeField]
    private Text content;


    [SerializeField]
    private Button btnGotoUpgrade;

    private VersionInfo versionInfo;
    private void Start()
    {
        btnGotoUpgrade.AddListener(OnUpgradeBtnClick); 
    }

    private void Update()
    {

    }


    public void InitData(VersionInfo versionInfo)
    {
        this.versionInfo = versionInfo;
        tittle.text = versionInfo.GetDes().languages.CN.title;


        content.text = versionInfo.GetDes().languages.CN.content;
        gameObject.SetActive(true);
    }

    void OnUpgradeBtnClick()
    {
        Application.OpenURL(versionInfo.DownLoadUrl);
    }
}
