/*
 * Card for one decoration item, used either for an item on sale or for one the player owns,
 * reporting clicks through the callback passed to Init. A positive buyPrice marks a gold item;
 * otherwise buyPrice2 is its diamond price. That same test picks the currency icon, the price
 * shown, the event that re-checks affordability and the event removed in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using Protobuf;

public class D3DecorateItemUI : ObjectBase {
  [SerializeField]private Text nameText;
  [SerializeField]private Image currencyIcon;
  [SerializeField]private Text buyPrice; //购买花费
  [SerializeField]private Text meili;  //魅力值
  [SerializeField]private Image iocn;
  [SerializeField]private Button btn;
  //背包数据
  private D3BagItemData _bagData;
  public D3BagItemData BagData{
    get{return _bagData; }
  }
  private System.Action<D3DecorateItemUI> action; //点击回调
  /// <summary>
  /// Start reads _bagData, so one of the Init overloads must run before this object's first frame.
  /// </summary>
  private void Start(){
    btn.AddListener(OnClick);
    if( _bagData.itemData.buyPrice>0 ){
      AquariumMainGame.Instance.OnGoldChange+=CheckCurrency;
    }
    else{
      AquariumMainGame.Instance.OnDiamondChange+=CheckCurrency;
    }
  }
  /// <summary>
  /// Uses the same buyPrice test as Start, so the handler removed is the one that was added.
  /// </summary>
  private void OnDestroy(){
    if( _bagData.itemData.buyPrice>0 ){  //金币购买物品
      AquariumMainGame.Instance.OnGoldChange-=CheckCurrency;
    }
    else{ //钻石购买物品
      AquariumMainGame.Instance.OnDiamondChange-=CheckCurrency;
    }
  }
  /// <summary>
  /// 检查货币
  /// </summary>
  private void CheckCurrency(){
    // The price text turns Constant.redText when the player's gold or diamonds fall below the
    // price, and white otherwise.
    if( _bagData.itemData.buyPrice>0 ){
      buyPrice.color=AquariumMainGame.Instance.Gold>=_bagData.itemData.buyPrice?
        Color.white:Constant.redText;
    }
    else{
      buyPrice.color=AquariumMainGame.Instance.Zuan>=_bagData.itemData.buyPrice2?
        Color.white:Constant.redText;
    }
  }
  /// <summary>
  /// 在售家具
  /// </summary>
  /// <param name="data"></param>
  public void Init(ItemData data,System.Action<D3DecorateItemUI> act=null){
    // Sale items get a bag wrapper with an empty uuid and exhibition and scene ids of 0, so
    // BagData has the same shape for both kinds of card.
    _bagData=new D3BagItemData{
            uuid="",
            exhibitionId=0,
            sceneId=0,
            itemData=data
        };
    action=act;
    nameText.text=DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(data.name);
    iocn.sprite=Utility.LoadFromResource<Sprite>(data.icon);
    iocn.SetNativeSize();
    iocn.rectTransform.localScale=new Vector3(data.iconScale,data.iconScale,data.iconScale);
    iocn.rectTransform.anchoredPosition=new Vector2(data.iconX,data.iconY);
    if( data.buyPrice>0 ){
      currencyIcon.sprite=Utility.GetCurrencyIcon(100);
      buyPrice.text=data.buyPrice.ToString();
    }
    else{
      currencyIcon.sprite=Utility.GetCurrencyIcon(109);
      buyPrice.text=(data.buyPrice2).ToString();
    }
    meili.text=data.charmValue.ToString();
    // The colour is set once here; later currency changes arrive through the event hooked in
    // Start.
    CheckCurrency();
  }
  /// <summary>
  /// 已购家具
  /// </summary>
  /// <param name="data"></param>
  public void Init(D3BagItemData data, System.Action<D3DecorateItemUI> act=null){
    _bagData=data;
    action=act;
    iocn.sprite=Utility.LoadFromResource<Sprite>(data.itemData.icon);
    iocn.SetNativeSize();
    iocn.rectTransform.localScale=new Vector3(data.itemData.iconScale,data.itemData.iconScale,data.itemData.iconScale);
    iocn.rectTransform.anchoredPosition=new Vector2(data.itemData.iconX,data.itemData.iconY);
    // For owned items the price field shows the charm value instead of a price.
    buyPrice.text=data.itemData.charmValue.ToString();
    // Items with a positive exhibitionId are drawn with the grey UI material; any other item gets
    // the default material back.
    iocn.material=data.exhibitionId>0?UIWindowManager.GetUIGrayColorMaterial():null;
  }
  public void OnClick(){
    action?.Invoke(this);
  }
  public void EscSelect(){

  }
}
