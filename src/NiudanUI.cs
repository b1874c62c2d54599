/*
 * Opens a panel with a small punch, and closes it by shrinking it to 0.8 before hiding it.
 */
using DG.Tweening;
using Protobuf;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class NiudanUI : MonoBehaviour
{
    [SerializeField]  Button btn_open;
    [SerializeField] Button btn_close;
    [SerializeField] GameObject gob_panel;
    private void Start()
    {

        btn_open.AddListener(() =>
        {
            gob_panel.SetActive(true);
            gob_panel.transform.localScale = Vector3.one;
            gob_panel.transform.DOPunchScale(Vector3.one * 0.1f, 0.2f, 10, 1);
        });
        btn_close.AddListener(()=>
        {
            // Scale is set back to full before the shrink, and the panel is deactivated only when
            // that tween completes.
            gob_panel.transform.localScale = Vector3.one;
            gob_panel.transform.DOScale(Vector3.one*0.8f, 0.2f).OnComplete(()=> { gob_panel.SetActive(false); });
        });
    }

    private void Update()
    {
    
    }

}
