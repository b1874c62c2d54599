/*
 * Holds the name, state panels and button of one ship-upgrade entry; Start hooks the button to
 * BtnClick.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShipUpItem : MonoBehaviour {

    [SerializeField]
    private Text txtName;

    [SerializeField]
    private Button btn;

    [SerializeField]
    private GameObject goDontGetPanel;
    [SerializeField]
    private Text txtAchieveGrade;

    [SerializeField]
    private GameObject goHadGetPanel;


    void Start() {
        btn.AddListener(BtnClick);
    }

    void BtnClick() {

    }

}
