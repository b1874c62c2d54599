/*
 * Props view that refreshes every PropsItem count each time it opens, with its close button
 * enabled, and sets canUse back to true whenever it closes.
 */
using UnityEngine;

public class PropsUI : UIBaseView {

    [HideInInspector]
    public bool canUse = true;

    [SerializeField]
    private PropsItem[] propsItems;

    protected override void Start() {
        base.Start();
    }

    public override void Open() {
        base.Open();
        SetCloseBtnEnabled(true);
        Init();
    }

    public void Init() {
        foreach (var item in propsItems) {
            item.SetNum();
        }
    }

    protected override void Close() {
        base.Close();
        canUse = true;
    }
}
