/*
 * Pops up a panel listing a lottery turntable's prizes. Open sets the title, plays a punch-scale
 * animation, clears the list and adds one FishItmeUI copy per turntable item, built from that
 * item's first prize. Both close buttons shrink the panel to 0.8 over 0.2 seconds and then hide
 * it.
 */
using DG.Tweening;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

// 详情显示
public class NiudanDetailUI : MonoBehaviour
{
    [SerializeField] private Button btn_close;

    [SerializeField] private Button btn_bgClose;

    [SerializeField] private Text tittle;

    [SerializeField] private Transform root;

    [SerializeField] private FishItmeUI item;

    private void Start()
    {
        btn_bgClose.AddListener(() =>
        {
            Close();
        });

        btn_close.AddListener(() =>
        {
            Close();
        });
    }

    private void Close()
    {
        gameObject.transform.localScale = Vector3.one;
        gameObject.transform.DOScale(Vector3.one * 0.8f, 0.2f).OnComplete(() =>
            {
                gameObject.SetActive(false);
            });
    }

    /// <summary>
    /// 打开
    /// </summary>
    public void Open(string tittle, ResLotteryTurntable table)
    {
        this.tittle.text = tittle;
        gameObject.SetActive(true);
        gameObject.transform.localScale = Vector3.one;
        gameObject.transform.DOPunchScale(Vector3.one * 0.1f, 0.2f);

        Utility.DestoryAllChild(root);
        // The list root goes back to the origin so each opening starts from the same position.
        root.localPosition=Vector3.zero;
        for (int i = 0; i < table.TurntableItems.Count; i++)
        {
            // The clone is activated explicitly, since the template can be inactive.
            FishItmeUI item = Instantiate(this.item, root);
            item.gameObject.SetActive(true);
            // Only Prizes[0] of each item is shown; the last argument is true when that prize's
            // category is 3.
            item.Init(table.TurntableItems[i].Prizes[0].Sn, FishItmeUI.UIType.Gang, 0, table.TurntableItems[i].Prizes[0].Category == 3);
        }
    }
}
