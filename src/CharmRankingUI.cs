/*
 * Charm window with two pages: page 0 is a horizontally scrolling track of charm reward nodes with
 * a progress bar, and page 1 is the ranking list. Open resets to page 0 and the ranking button
 * switches to page 1; closing from page 1 returns to page 0, while closing from page 0 hides the
 * window and closes the background mask. Clicking a claimable reward opens the advert panel, and a
 * successful ad sends a collect request whose reply plays a two-second diamond effect and rebuilds
 * the track. Rank updates from the game redraw the list only while page 1 is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Protobuf;

public class CharmRankingUI : UIBaseView {
  [SerializeField]private RectTransform rankGrid;
  [SerializeField]private GameObject rankPre;
  [SerializeField]private RectTransform rewardGrid;
  [SerializeField]private GameObject rewardPre;
  [SerializeField]private RectTransform jinduTrans;
  [SerializeField]private Image[] jinDus;
  [SerializeField]private GameObject[] tabGos;
  [SerializeField]private RectTransform myCharmGrid;
  [SerializeField]private Text myCharm;
  [SerializeField]private Text myRankCharm;
  [SerializeField]private Text myRankTop;
  [SerializeField]private Button rankingBtn;
  [SerializeField]private CharmAdvertUI advertUI;
  /// <summary>
  /// Shown page; set to -1 by Open so that OnTabBtn(0) rebuilds the reward track.
  /// </summary>
  private int page;
  void Awake(){
    rankingBtn.AddListener(OnRankingClick);
  }
  public override void Open(){
    base.gameObject.SetActive(true);
    if( UIWindowManager.Instance ){
      UIWindowManager.Instance.OpenBgMask();
      // The window adds itself to the manager's list once; Close removes it.
      if( !UIWindowManager.Instance.uilist.Contains(this) ){
        UIWindowManager.Instance.uilist.Add(this);
      }
    }
    page=-1;
    for( int i=0;i<tabGos.Length;i++ ){
      tabGos[i].SetActive(false);
    }
    OnTabBtn(0);
  }
  public override void CloseUI(System.Action callback = null){
    Close();
  }
  protected override void Close(){
    // Close acts as a back step: from the ranking page it only returns to the reward page.
    if( page==0 ){
      base.gameObject.SetActive(false);
      UIWindowManager.Instance.uilist.Remove(this);
      UIWindowManager.Instance.CloseBgMask();
    }
    else{
      OnTabBtn(0);
    }
  }
  private void OnRankingClick(){
    OnTabBtn(1);
  }
  private void OnEnable() {
    AquariumMainGame.Instance.OnRankInfoChanged+=OnRankInfoChanged;
  }
  private void OnDisable() {
    AquariumMainGame.Instance.OnRankInfoChanged-=OnRankInfoChanged;
  }
  private void OnTabBtn(int n){
    // The page content is built before page is updated and its object shown; selecting the page
    // already shown rebuilds nothing.
    if( n!=page ){
      if( page!=-1 ){
        tabGos[page].SetActive(false);
      }
      switch( n ){
      case 0:
        CharmReward();
        break;
      case 1:
        ShowRankData();
        break;
      }
      page=n;
      tabGos[page].SetActive(true);
    }
  }
  private void OnRankInfoChanged(){
    if( page==1 ){
      ShowRankData();
    }
  }
  /// <summary>
  /// 显示排行榜数据
  /// </summary>
  private void ShowRankData(){
    // The list is rebuilt from scratch on each call: old rows are destroyed, the scroll is reset
    // to the top, and one RankItemUI is made per item.
    var rankData=AquariumMainGame.Instance.RankInfo;
    Utility.DestoryAllChild(rankGrid);
    rankGrid.anchoredPosition=new Vector2(rankGrid.anchoredPosition.x,0);
    for( int i=0;i<rankData.Items.Count;i++ ){
      GameObject go=Utility.NewGameUIKeepPrefReal(rankPre, rankGrid);
      go.SetActive(true);
      var com= go.GetComponent<RankItemUI>();
      com.Init(rankData.Items[i]);
    }
    // An own rank below 1 or above 3000 is shown as 3000+ through language entry 1430's format
    // string; otherwise the number itself is inserted.
    if( rankData.Mine.Rank<1 || rankData.Mine.Rank>3000 )
      myRankTop.text=string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance
        .GetLanguage(1430), "3000+");
    else
      myRankTop.text=string.Format(DataManagerBase<LanguageDataManager, LanguageVO>.Instance
        .GetLanguage(1430), rankData.Mine.Rank);
  }
  /// <summary>
  /// Reward nodes are created once per view instance and then reused, so later calls only recompute
  /// the progress and the claim states.
  /// </summary>
  private List<CharmItemUI> charmItems=new List<CharmItemUI>();
  /// <summary>
  /// 魅力值奖励
  /// </summary>
  private void CharmReward(){
    // Node i sits at x plus i times w, giving 477, 757, 1037 and so on at y -27; the track length
    // jindu_w is count times w plus x, which is 1877 for five nodes.
    float charm= AquariumMainGame.Instance.RankInfo.MyBest.Score;
    #region
    float x=477f;  //第一个物体偏移
    float y=-27;
    float w=280;  //物体宽度
    float jindu_w=0;
    #endregion
    float pos;
    if( charmItems.Count==0 ){
      #region 先销毁所有
      // Every child except the one named jindutiao is destroyed, so the progress bar object
      // survives.
      for( int i=rewardGrid.childCount-1; i>=0; i-- ){
        Transform go=rewardGrid.GetChild(i);
        if( go!=null && go.name!="jindutiao" ){
          GameObject.DestroyImmediate(go.gameObject);
        }
      }
      #endregion
      #region 生成新的
      MeiliData[] datas=DataManagerBase<MeiLiDataManager, MeiliVO>.Instance.GetMeiLiDatas();
      for( int i=0;i<datas.Length; i++ ){
        GameObject go=Utility.NewGameUIKeepPrefReal(rewardPre, rewardGrid);
        go.SetActive(true);
        CharmItemUI rankItem=go.GetComponent<CharmItemUI>();
        rankItem.RectTrans.anchoredPosition=new Vector2(x+i*w,y);
        rankItem.Init(datas[i], CharmItemOnClick);
        charmItems.Add(rankItem);
      }
      jindu_w=charmItems.Count*w+x;
      rewardGrid.sizeDelta=new Vector2(jindu_w,rewardGrid.sizeDelta.y);
      #endregion
    }
    else{
      jindu_w=charmItems.Count*w+x;
    }
    #region 进度条
    // The bar spans from 0 to the last node's position, jindu_w minus w (1597 for five nodes), and
    // is placed by its centre.
    jinduTrans.sizeDelta=new Vector2(jindu_w-w,78);
    jinduTrans.anchoredPosition=new Vector2(jinduTrans.sizeDelta.x/2,-58);
    rewardGrid.anchoredPosition=new Vector2(0,rewardGrid.anchoredPosition.y);
    #endregion
    #region 显示进度条和是否可以购买
    float len=0;
    float tmplen=0;
    pos=jindu_w;
    float d_x=0;
    // Fill length is interpolated between node positions, which relies on thresholds rising in
    // table order. Below the first threshold it is charm over that threshold times 477. With
    // thresholds 100 at 477 and 200 at 757 and charm 150 it is 477 plus 50/100 of 280, giving 617.
    // At or past the last threshold the loop ends without a break and the fill stays jindu_w.
    for( int i=0; i<charmItems.Count; i++ ){ //进度条
      len=x+i*w;
      if( charm<charmItems[i].meiliData.meilizhi ){
        if( i==0 ){
          pos=charm/charmItems[i].meiliData.meilizhi*len;
          break;
        }
        float fen=charmItems[i].meiliData.meilizhi-charmItems[i-1].meiliData.meilizhi;
        float charmV=charm;
        charmV-=charmItems[i-1].meiliData.meilizhi;
        tmplen=len-d_x;
        pos=d_x+charmV/fen*tmplen;
        break;
      }
      d_x=len;
    }
    // The clamp keeps at least 100 of the fill visible and caps it at the last node, so a full
    // score ends exactly on that node.
    pos=Mathf.Clamp(pos,100,jindu_w-w);
    jinDus[0].rectTransform.sizeDelta=new Vector2(pos,jinDus[0].rectTransform.sizeDelta.y);
    jinDus[0].rectTransform.anchoredPosition=new Vector2(pos/2,jinDus[0].rectTransform.anchoredPosition.y);
    jinDus[1].rectTransform.sizeDelta=new Vector2(pos,jinDus[1].rectTransform.sizeDelta.y);
    for( int i=0;i<charmItems.Count;i++ ){
      // A node counts as reached when charm is at least its threshold; ShowPlayAct then checks
      // whether it was already collected.
      charmItems[i].ShowPlayAct(charm>= charmItems[i].meiliData.meilizhi);
    }
    #endregion
    myCharm.text=charm.ToString();
    // The score marker follows the end of the fill, 6 units to its left.
    myCharmGrid.anchoredPosition=new Vector2(jinDus[0].rectTransform.sizeDelta.x-6,myCharmGrid.anchoredPosition.y);
    RectTransform r=UIWindowManager.Instance.UiCameraRect;
    // The scroll target centres the marker in the camera rect: with the grid just reset to 0, a
    // marker at 1000 and a 1280-wide view give -360. That is clamped between 1280 minus jindu_w
    // and 0, then tweened over 0.3 seconds.
    pos=myCharmGrid.anchoredPosition.x-r.sizeDelta.x/2;
    pos=rewardGrid.anchoredPosition.x-pos;
    pos=Mathf.Clamp(pos,-jindu_w+ r.sizeDelta.x,0);
    rewardGrid.DOLocalMoveX(pos,.3f);
  }
  private void CharmItemOnClick(CharmItemUI ui){
    advertUI.Open( ui, CharmAdvertOnClick);
  }
  private void CharmAdvertOnClick(CharmAdvertUI ui){
    int a=int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(142).configure);
    // The reward is requested only when the ad reports success, as mission type 1 with the node's
    // table id.
    SingleTonBase<AdManager>.Instance.PlayAd(JTAdType.Diamond, r=>{
      if( r ){
        AquariumMainGame.Instance.RequestRewardCollect(new ReqMissionRewardCollect{ TypeId=1, MissionId=ui.meiliData.id, DeliveryEnabled=true }, ()=>{
          StartCoroutine(WaitDiamondEffect());
          // The rebuild makes the collected node lose its claim state and show its check mark.
          CharmReward();
        });
      }
    });
  }
  IEnumerator WaitDiamondEffect(){
    // Input stays locked for the two seconds of the effect, then the advert panel is hidden.
    UIWindowManager.Instance.Lock();
    advertUI.ShowDiamondEffect(true);
    yield return new WaitForSeconds(2f);
    UIWindowManager.Instance.Open();
    advertUI.ShowDiamondEffect(false);
    advertUI.gameObject.SetActive(false);
  }
  void Update(){
  }
}
