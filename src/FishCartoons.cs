/*
 * Plays a pop-up effect in which an icon or a number rises from the object's local origin. The
 * icon then flies to a given world position while shrinking, and the object destroys itself. An
 * empty numStr selects the icon path; any other string shows the text and the gold image and ends
 * after the rise. Each tween field is nulled when its tween finishes, so OnDestroy kills only live
 * ones.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class FishCartoons : ObjectBase
{
    [SerializeField] private AnimationCurve iocnCurve;
    [SerializeField] private AnimationCurve iocnUpCurve;
    [SerializeField] private AnimationCurve iocnDownCurve;

    [SerializeField] private Image gold = null;
    [SerializeField] private Image image = null;

    /// <summary>
    /// 跳出效果
    /// </summary>
    private Tweener twUp;
    private Tweener twMove_x;
    private Tweener twMove_uy;
    private Tweener twMove_dy;

    /// <summary>
    /// 数字
    /// </summary>
    private Text num;

    public void Init(Sprite sprite,string numStr,Vector3 pos)
    {

        bool isgold = false;

        num = MyGo.GetComponentInChildren<Text>();

        MyGo.SetActive(true);

        Trans.localPosition = Vector3.zero;

        if (sprite != null)
        {
            image.sprite = sprite;
            image.SetNativeSize();
        }

        if (numStr == "")
        {
            //显示图片
            num.gameObject.SetActive(false);
            image.gameObject.SetActive(true);
        }
        else
        {
            //显示数字
            isgold = true;
            num.text = numStr;
            gold.gameObject.SetActive(true);  
        }

        // Rises to local y 178 over 1 s. The icon then climbs to 230 in 0.5 s and falls to world
        // pos.y in 0.5 s while x moves to pos.x over 1 s, so an icon lives about 2 s in all.
        twUp = Trans.DOLocalMoveY(178, 1).SetEase(iocnCurve).OnComplete(() =>
         {
             twUp = null;

             if (isgold)
             {
                 DestroyImmediate(MyGo);
                 return;
             }

             twMove_uy = Trans.DOLocalMoveY(230, 0.5f).SetEase(iocnUpCurve).OnComplete(() =>
             {
                 twMove_uy = null;

                 twMove_dy = Trans.DOMoveY(pos.y, 0.5f).SetEase(iocnDownCurve).OnComplete(() =>
                  {
                      twMove_dy = null;
                  });
             });

             twMove_x = Trans.DOMoveX(pos.x, 1).SetEase(Ease.Linear).OnComplete(() =>
              {
                  twMove_x = null;
                  DestroyImmediate(MyGo);
              });

             Trans.DOScale(0.5f, 1).SetEase(Ease.Linear);
         });
    }

    private void OnDestroy()
    {
        twUp?.Kill();
        twMove_uy?.Kill();
        twMove_dy?.Kill();
        twMove_x?.Kill();
         
    }
}
