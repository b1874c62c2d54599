/*
 * Turns the serialized text white while the flag is on and restores its stored color otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeTxtColor : MonoBehaviour {

    [SerializeField]
    private Text txt;
    [SerializeField]
    private Color originColor;
    public void ChangeColor(bool isOn)
    {
        txt.color = isOn? Color.white: originColor;
    } 
}
