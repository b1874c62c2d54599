/*
 * One reward node on the charm track: Init fills its icon, label, background and layout from a
 * charm table row, ShowPlayAct sets whether the node can be claimed, and a click reports the node
 * to the callback given to Init only while it is claimable. Claimability combines the reached flag
 * passed in with the game's record of collected charm rewards.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharmItemUI : ObjectBase {
  [SerializeField]private Text num;
  [SerializeField]private Button bgBtn;
  [SerializeField]private Image iocn;
  [SerializeField]private Text meili;
  [SerializeField]private GameObject gouGo;
  [SerializeField]private Sprite[] bgSprites;
  [SerializeField]private RectTransform moveTrans;
  [SerializeField]private RectTransform guangTrans;
  private Animator animator;
  /// <summary>
  /// Animator fetched from RectTrans on first use and cached for later calls.
  /// </summary>
  private Animator Ani{
    get{
      if( animator==null )
        animator=RectTrans.GetComponent<Animator>();
      return animator;
    }
  }
  public MeiliData meiliData{get;private set;}
  private bool isCanBuy;
  private System.Action<CharmItemUI> callBack;
  private void Start(){
    bgBtn.AddListener(OnClick);
  }
  /// <summary>
  /// Only the first reward entry is shown: type 0 reads it as an item, 1 as a fish, and 2 as
  /// currency whose amount becomes the label; any other type leaves the icon and label unchanged.
  /// </summary>
  public void Init(MeiliData data, System.Action<CharmItemUI> act){
    meiliData=data;
    callBack=act;
    RandomDrop[] datas=data.reward;
    int type=data.type;
    switch( type ){
    case 0:
      ItemData itemData=
        DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(datas[0].sn);
      iocn.sprite=Utility.LoadFromResource<Sprite>(itemData.icon);
      num.text=DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(itemData.name);
      break;
    case 1:
      FishItemData fishData=
        DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishByID(datas[0].sn);
      iocn.sprite=Utility.LoadFromResource<Sprite>(fishData.icon);
      num.text=DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(fishData.name);
      break;
    case 2:
      iocn.sprite=Utility.GetMoneyIocn(datas[0].sn);
      num.text=datas[0].value.ToString();
      break;
    }
    gouGo.SetActive(false);
    // data.color indexes bgSprites, so it must lie within the array.
    bgBtn.image.sprite=bgSprites[data.color];
    bgBtn.image.rectTransform.sizeDelta=new Vector2(data.sizeW, data.sizeH);
    bgBtn   .image.rectTransform.anchoredPosition=new Vector2(0,data.sizeY);
    // Native size is applied before the configured position and uniform scale, so the scale
    // multiplies the sprite's own size.
    iocn.SetNativeSize();
    iocn.rectTransform.anchoredPosition=new Vector2(data.iconSizeX, data.iconSizeY);
    iocn.rectTransform.localScale=Vector3.one*data.iconSize;
    meili.text=data.meilizhi.ToString();
  }
  /// <summary>
  /// play means the charm score has reached this node. Reached and not yet collected makes the node
  /// claimable with animator and glow on; reached and collected shows the check mark instead;
  /// unreached leaves the check mark as Init set it. The move transform is reset to (0,50) at scale
  /// one on every call.
  /// </summary>
  public void ShowPlayAct(bool play){
    isCanBuy=play;
    moveTrans.anchoredPosition=intPos;
    moveTrans.localScale=Vector3.one;
    if( play ){
      play=AquariumMainGame.Instance.IsCharmRankingCollect(meiliData.id);
      isCanBuy=!play;
      gouGo.SetActive(play);
    }
    Vector2 size=new Vector2(74f,64);
    Ani.enabled=isCanBuy;
    guangTrans.gameObject.SetActive(isCanBuy);
    guangTrans.anchoredPosition=new Vector2(0,guangTrans.anchoredPosition.y);
    // The glow is the background size padded by 74 by 64, so a 200 by 150 background gives a 274
    // by 214 glow.
    guangTrans.sizeDelta=bgBtn.image.rectTransform.sizeDelta+size;
  }
  public Sprite GetIocnSprite(){
    return iocn.sprite;
  }
  public Vector3 GetIocnOffSize(){
    // Packs the icon offset into x and y and its scale into z.
    return new Vector3(meiliData.iconSizeX,meiliData.iconSizeY,meiliData.iconSize);
  }
  Vector2 intPos=new Vector2(0,50f);
  private void OnClick(){
    if( isCanBuy ){
      callBack?.Invoke(this);
    }
  }
}
