/*
 * Holds several UI components. The fish book list builds one FishDetailData per configured fish,
 * marks each unlocked or claimed from the game's condition records and bag, puts claimable fish
 * first, and on an item click either opens its detail or claims its currency reward. FishDrag
 * turns a child model as the pointer drags. MultiCurrency counts down a timed boost whose end time
 * is stored per user in PlayerPrefs. PopupBar slides a row of buttons open or shut in Update, then
 * shows pending speech bubbles once the motion ends.
 */
using DG.Tweening;
using Protobuf;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FishBookUI : UIBaseView
{
	[SerializeField]
	private ScrollViewportExtendNew scroll;
	[SerializeField]
	private FishBookItemDetailUI fishDetailUI;
	/// <summary>
	/// Rebuilt on every Open; list positions are the scroll's item indices, so OnInitialzeItem
	/// depends on the order InitData leaves here.
	/// </summary>
	private List<FishDetailData> fishes;
	[SerializeField]
	private Transform goldEffect;
	[SerializeField]
	private Transform diamondEffect;
	[SerializeField]
	private Transform fishGoldEffect;
	private void Awake()
	{
		// Subscribed in Awake so the callback is in place before Open calls scroll.Init and items
		// are created.
		this.scroll.OnInitialzeItem += new ScrollViewportExtendNew.InitialzeItem(this.OnInitialzeItem);
	}
	public override void Open()
	{
		base.Open();
		this.InitData();
	}
	private void InitData()
	{
		List<FishItemData> fishBookItemDatas = DataManagerBase<FishItemDataManager, FishItemVO>.Instance.GetFishBookItemDatas();
		this.fishes = new List<FishDetailData>();
		for (int i = 0; i < fishBookItemDatas.Count; i++)
		{
			this.fishes.Add(new FishDetailData
			{
				Data = fishBookItemDatas[i]
			});
		}
		// Ascending by yupuSort; List.Sort is unstable, so equal keys may come out in any order.
		this.fishes.Sort((FishDetailData a, FishDetailData b) => a.Data.yupuSort.CompareTo(b.Data.yupuSort));
		int j = 0;
		while (j < this.fishes.Count)
		{
			// A record keyed by the fish id with a positive Value marks it unlocked; otherwise an
			// entry in the bag under type 1 does. The lambda reads j when Find runs, which is
			// synchronous, so it sees the current index.
			GameConditionData gameConditionData = AquariumMainGame.Instance.FishBookItems.Find((GameConditionData item) => item.ConditionParam == this.fishes[j].Data.id);
			if (gameConditionData != null && gameConditionData.Value > 0)
			{
				this.fishes[j].Unlock = true;
			}
			else if (AquariumMainGame.Instance.GameBaginfo.GetBagItem(1, this.fishes[j].Data.id) != null)
			{
				this.fishes[j].Unlock = true;
			}
			// The negated id is the key for the claimed flag, the same key OpenFishDetailUI adds
			// after a claim.
			gameConditionData = AquariumMainGame.Instance.FishBookItems.Find((GameConditionData item) => item.ConditionParam == -this.fishes[j].Data.id);
			if (gameConditionData != null && gameConditionData.Value > 0)
			{
				this.fishes[j].ReceivedAward = true;
			}
			int num2 = j;
			j = num2 + 1;
		}
		List<FishDetailData> list = new List<FishDetailData>();
		// Walking backwards lets RemoveAt run without skipping entries, but it also reverses the
		// claimable ones. Sorted A, B, C with A and C claimable gives [C, A, B].
		for (int k = this.fishes.Count - 1; k >= 0; k--)
		{
			if (this.fishes[k].Unlock && !this.fishes[k].ReceivedAward)
			{
				list.Add(this.fishes[k]);
				this.fishes.RemoveAt(k);
			}
		}
		list.AddRange(this.fishes);
		this.fishes = list;
		// Old items are destroyed first so reopening does not leave the previous rows beside the
		// new ones.
		Utility.DestoryAllChild(this.scroll.content);
		this.scroll.Init(this.fishes.Count);
	}
	private void OnInitialzeItem(GameObject gob, int index)
	{
		FishBookItem component = gob.GetComponent<FishBookItem>();
		component.Init(this.fishes[index]);
		component.onBtnDetailClicked = new Action<FishBookItem>(this.OpenFishDetailUI);
	}
	private void OpenFishDetailUI(FishBookItem fishBookItem)
	{
		// Three outcomes. A locked fish only plays sound 34. A claimed fish opens the detail view
		// and plays sound 7. An unclaimed fish is claimed and plays sound 7 without opening the
		// detail.
		FishDetailData detailData = fishBookItem.fishItemData;
		if (detailData.Unlock)
		{
			if (detailData.ReceivedAward)
			{
				this.fishDetailUI.Open(detailData);
			}
			else
			{
				// The flag and the negated-id record are set locally before the request. A second
				// click then takes the detail branch, and a later InitData counts the fish as
				// claimed.
				detailData.ReceivedAward = true;
				AquariumMainGame.Instance.FishBookItems.Add(new GameConditionData
				{
					ConditionParam = -detailData.Data.id,
					Value = 1
				});
				// The currency requests run only inside this callback. Each reward field above
				// zero makes its own RequestMoneyChange call and spawns its own effect; fields of
				// zero or less are skipped.
				AquariumMainGame.Instance.RequestReceivedAward(-detailData.Data.id, delegate
				{
					TalkingDataGameAnalyticsSDK.FishBookAwardGet();
					if (detailData.Data.yupuJinbi > 0)
					{
						AquariumMainGame.Instance.RequestMoneyChange(100, detailData.Data.yupuJinbi, delegate
						{
							// The effect is a copy of the serialized template, placed under this
							// view's parent at the item icon's world position.
							Transform transform = UnityEngine.Object.Instantiate<Transform>(this.goldEffect, base.transform.parent);
							transform.gameObject.SetActive(true);
							transform.position = fishBookItem.icon.transform.position;
							SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(24).sound, 1f, false);
						});
					}
					if (detailData.Data.yupuZuanshi > 0)
					{
						AquariumMainGame.Instance.RequestMoneyChange(109, detailData.Data.yupuZuanshi, delegate
						{
							Transform transform = UnityEngine.Object.Instantiate<Transform>(this.diamondEffect, base.transform.parent);
							transform.gameObject.SetActive(true);
							transform.position = fishBookItem.icon.transform.position;
							SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(216).sound, 1f, false);
						});
					}
					if (detailData.Data.yupuYubi > 0)
					{
						AquariumMainGame.Instance.RequestMoneyChange(108, detailData.Data.yupuYubi, delegate
						{
							Transform transform = UnityEngine.Object.Instantiate<Transform>(this.fishGoldEffect, base.transform.parent);
							transform.gameObject.SetActive(true);
							transform.position = fishBookItem.icon.transform.position;
							SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(24).sound, 1f, false);
						});
					}
				});
			}
			SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(7).sound, 1f, false);
			return;
		}
		SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound, 1f, false);
	}
}
/// <summary>
/// Per-entry state for the fish book: the config row plus the Unlock and ReceivedAward flags that
/// FishBookUI sets.
/// </summary>
public class FishDetailData
{
	private bool receivedAward;
	public FishItemData Data
	{
		get;
		set;
	}
	public bool Unlock
	{
		get;
		set;
	}
	public bool ReceivedAward
	{
		get
		{
			return this.receivedAward;
		}
		set
		{
			this.receivedAward = value;
		}
	}
}
/// <summary>
/// Spins the first child about its Y axis to follow horizontal pointer drags.
/// </summary>
public class FishDrag : MonoBehaviour
{
	private Vector3 mousePosition;
	private Transform target;
	/// <summary>
	/// The first child is cached on first use. It stays null while there are no children, and each
	/// caller checks for that.
	/// </summary>
	private Transform Target
	{
		get
		{
			if (this.target == null && base.transform.childCount > 0)
			{
				this.target = base.transform.GetChild(0);
			}
			return this.target;
		}
	}
	private void Start()
	{
	}
	private void Update()
	{
	}
	private void OnEnable()
	{
		if (this.Target != null)
		{
			// Each enable resets the model to -90 degrees on Y, whatever angle a drag left it at.
			this.Target.localEulerAngles = new Vector3(0f, -90f, 0f);
		}
	}
	public void Drag()
	{
		// A move to the left gives a positive delta. A 40-pixel move left gives num = 40 and a
		// turn of 20 degrees.
		float num = this.mousePosition.x - Input.mousePosition.x;
		if (this.Target != null)
		{
			this.Target.Rotate(new Vector3(0f, num * 0.5f, 0f));
		}
		this.mousePosition = Input.mousePosition;
	}
	public void BegainDrag()
	{
		// This must run before the first Drag so the first delta is measured from the drag start,
		// not a stale position.
		this.mousePosition = Input.mousePosition;
	}
	public void EndDrag()
	{
	}
}

public class MailUI : UIBaseView
{
}
public class MultiCollectUI : UIBaseView
{
	[SerializeField]
	private Button adCollectBtn;
	[SerializeField]
	private Button normalCollectBtn;
	[SerializeField]
	private Image icon;
	private Action normalCollectAction;
	private Action adCollectAction;
	protected override void Start()
	{
		base.Start();
		this.adCollectBtn.AddListener(new UnityEngine.Events.UnityAction(this.AdCollectBtnClick), 7);
		this.normalCollectBtn.AddListener(new UnityEngine.Events.UnityAction(this.NormalBtnClick), 7);
	}
	public void Open(CollectData data, Action normalCollect, Action adCollect)
	{
		this.normalCollectAction = normalCollect;
		this.adCollectAction = adCollect;
		base.Open();
	}
	private void AdCollectBtnClick()
	{
	}
	private void NormalBtnClick()
	{
	}
}
public class CollectData
{
	public int currencyType;
	public int currencyNum;
	public int currencyMulti;
}
public class MultiCurrency : MonoBehaviour
{
	[SerializeField]
	private Text leftTimeText;
	[SerializeField]
	private Text tittle;
	[SerializeField]
	private Button btn_ad;
	private int unlockLevel;
	private int cd;
	private float duration;
	private long countDownTime;
	private float tweenCount;
	private const string CoolDownTimePref = "LastUseTime";
	private string tittleNormal;
	private string tittleWorking;
	/// <summary>
	/// The Unix second at which the boost ends. The setter copies each assignment into CoinManager
	/// and saves it under a per-user key, so the two always match.
	/// </summary>
	private long CountDownTime
	{
		get
		{
			return this.countDownTime;
		}
		set
		{
			this.countDownTime = value;
			SingleTonBase<CoinManager>.Instance.MultiRewardTime = this.countDownTime;
			PlayerPrefs.SetString("LastUseTime" + AquariumMainGame.Instance.UUId, Convert.ToString(this.countDownTime));
		}
	}
	private void Start()
	{
		this.btn_ad.AddListener(new UnityEngine.Events.UnityAction(this.OnAdBtnClick), 7);
		this.unlockLevel = 0;
		// Both values are in seconds; they are compared with CurUnixTime and shown as mm:ss.
		this.duration = (float)int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(138).configure);
		this.cd = int.Parse(DataManagerBase<ConfigueDataManager, ConfigureVO>.Instance.GetConfigueData(139).configure);
		// When nothing has been stored yet, the default is zero. This means the boost
		// starts out expired, and the button is usable at once.
		this.CountDownTime = long.Parse(PlayerPrefs.GetString("LastUseTime" + AquariumMainGame.Instance.UUId, Convert.ToString(0L)));
		this.CheckUnlock();
		AquariumMainGame.Instance.OnSceneUnlocked += new Action(this.CheckUnlock);
		this.tittleNormal = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(1432);
		this.tittleWorking = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(1442);
	}
	private void CheckUnlock()
	{
		// unlockLevel is 0, so the button shows whenever RoomID is at least 0. The check runs
		// again on every OnSceneUnlocked.
		this.btn_ad.gameObject.SetActive(this.unlockLevel <= AquariumMainGame.Instance.RoomID);
	}
	private void OnAdBtnClick()
	{
		// CountDownTime minus duration is when the last boost started; adding cd gives when the
		// button is free again. A start at 1000 with duration 600 stores 1600; with cd 900, clicks
		// are ignored until 1900.
		if (this.CountDownTime - (long)this.duration + (long)this.cd > TimeManager.Instance.CurUnixTime)
		{
			return;
		}
		this.btn_ad.interactable = false;
	}
	private void OnAdPlayComplete(bool result)
	{
		if (result)
		{
			SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(222).sound, 1f, false);
			// The new end time is now plus duration. The button is re-enabled either way on the
			// next line.
			this.CountDownTime = TimeManager.Instance.CurUnixTime + (long)this.duration;
		}
		this.btn_ad.interactable = true;
	}
	private void Update()
	{
		long num = this.CountDownTime - TimeManager.Instance.CurUnixTime;
		if (num > 0L)
		{
			// Remaining seconds shown as minutes and seconds, e.g. 125 → "02:05".
			this.leftTimeText.text = string.Format("{0:D2}:{1:D2}", num / 60L, num % 60L);
			this.tittle.text = this.tittleWorking;
			this.tweenCount += Time.deltaTime;
			// tweenCount only builds up while the boost runs, so the title pulses about every five
			// seconds. The scale is reset first so a pulse never starts from a half-done one.
			if (this.tweenCount > 5f)
			{
				this.tweenCount = 0f;
				this.tittle.transform.localScale = Vector3.one;
				this.tittle.transform.DOPunchScale(Vector3.one * 0.1f, 0.5f, 1, 1f);
				return;
			}
		}
		else
		{
			this.leftTimeText.text = "";
			this.tittle.transform.localScale = Vector3.one;
			this.tittle.text = this.tittleNormal;
		}
	}
}
/// <summary>
/// tranes[0] is the anchor and must exist. When open, the other buttons spread left at pading
/// spacing; when shut, they stack on the anchor. Update moves them and switches itself off on
/// arrival; SetPopupBarState switches it back on.
/// </summary>
public class PopupBar : MonoBehaviour
{
	[SerializeField]
	private Image arrow;
	[SerializeField]
	private Button btn_open;
	[SerializeField]
	private Transform[] tranes;
	private bool isOpen;
	[SerializeField]
	private float pading = 112f;
	[SerializeField]
	private float packUpSpeed = 300f;
	[SerializeField]
	private Transform popDialog;
	[SerializeField]
	private Transform dialogTarget;
	[SerializeField]
	private Button fishBtn;
	[SerializeField]
	private Text dialogText;
	[SerializeField]
	private Transform popDialog_2;
	[SerializeField]
	private Text dialogText_2;
	private bool openDialog;
	private int showFirstDialog;
	private void Start()
	{
		this.btn_open.AddListener(new UnityEngine.Events.UnityAction(this.OnClick), 7);
		this.dialogTarget.GetComponent<Button>().onClick.AddListener(new UnityEngine.Events.UnityAction(this.CloseDialog));
		this.arrow.transform.localScale = new Vector3((float)(this.isOpen ? -1 : 1), 1f, 1f);
		for (int i = 0; i < this.tranes.Length; i++)
		{
			if (this.isOpen)
			{
				this.tranes[i].localPosition = this.tranes[0].localPosition + Vector3.left * this.pading * (float)i;
			}
			else
			{
				this.tranes[i].localPosition = this.tranes[0].localPosition;
			}
		}
		Vector3 localPosition;
		if (this.isOpen)
		{
			// Open: with pading 112 and 4 buttons, the toggle sits 448 − 25 = 423 units left of
			// the anchor. Shut: 112 − 25 = 87.
			localPosition = this.tranes[0].localPosition + Vector3.left * (this.pading * (float)this.tranes.Length - 25f);
		}
		else
		{
			localPosition = this.tranes[0].localPosition + Vector3.left * (this.pading - 25f);
		}
		this.btn_open.transform.localPosition = localPosition;
		// The layout is already final, so Update stays off until SetPopupBarState runs.
		base.enabled = false;
		for (int j = 1; j < this.tranes.Length; j++)
		{
			this.tranes[j].gameObject.SetActive(this.isOpen);
		}
		// Stays 0 until FishDialog saves 1, which only happens once the guide is complete.
		this.showFirstDialog = PlayerPrefs.GetInt("firstOpenDialog" + AquariumMainGame.Instance.UUId, 0);
		if (this.showFirstDialog == 0)
		{
			this.fishBtn.onClick.AddListener(new UnityEngine.Events.UnityAction(this.FishDialog));
			this.OpenDialog2();
		}
	}
	private void FishDialog()
	{
		if (SingleTonBase<GuideManager>.Instance.IsComplete)
		{
			this.showFirstDialog = 1;
			PlayerPrefs.SetInt("firstOpenDialog" + AquariumMainGame.Instance.UUId, 1);
			// A new delegate to the same method on the same instance compares equal, so this
			// removes the listener added in Start.
			this.fishBtn.onClick.RemoveListener(new UnityEngine.Events.UnityAction(this.FishDialog));
		}
	}
	private void CloseDialog()
	{
		this.openDialog = false;
	}
	public void OpenDialog()
	{
		if (!AquariumMainGame.Instance.IsComplete(5))
		{
			this.openDialog = true;
			// The integer Random.Range leaves out its upper bound, so the key is 60 or 61.
			this.dialogText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(UnityEngine.Random.Range(60, 62));
		}
	}
	public void Hide(bool hide)
	{
		// A pending dialog is animated out or back in. Otherwise the first-time bubble may reopen
		// on show, and every other case hides both bubbles.
		if (this.openDialog)
		{
			if (hide)
			{
				this.HideDialog();
			}
			else
			{
				this.ShowDialog();
			}
		}
		else if (this.showFirstDialog == 0 && !hide)
		{
			this.OpenDialog2();
		}
		else
		{
			this.popDialog.gameObject.SetActive(false);
			this.popDialog_2.gameObject.SetActive(false);
		}
	}
	private void HideDialog()
	{
		// Shrinks to zero, then deactivates; ShowDialog resets the scale to one before pulsing.
		this.popDialog.DOScale(Vector3.zero, 0.2f).OnComplete(delegate
		{
			this.popDialog.gameObject.SetActive(false);
		});
	}
	private void ShowDialog()
	{
		this.popDialog.gameObject.SetActive(true);
		this.popDialog.localScale = Vector3.one;
		this.popDialog.DOPunchScale(Vector3.one * 0.1f, 0.2f, 10, 1f);
		SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(26).sound, 1f, false);
		// The bubble follows the bar: at dialogTarget when open, at the toggle when shut.
		if (this.isOpen)
		{
			this.popDialog.position = this.dialogTarget.position;
			return;
		}
		this.popDialog.position = this.btn_open.transform.position;
	}
	private void Update()
	{
		for (int i = 0; i < this.tranes.Length; i++)
		{
			// Buttons stay non-interactive while moving and are re-enabled only once the toggle
			// arrives.
			this.tranes[i].GetComponent<Button>().interactable = false;
			if (this.isOpen)
			{
				this.tranes[i].localPosition = Vector3.MoveTowards(this.tranes[i].localPosition, this.tranes[0].localPosition + Vector3.left * this.pading * (float)i, Time.deltaTime * this.packUpSpeed);
			}
			else
			{
				this.tranes[i].localPosition = Vector3.MoveTowards(this.tranes[i].localPosition, this.tranes[0].localPosition, Time.deltaTime * this.packUpSpeed);
			}
		}
		Vector3 localPosition;
		if (this.isOpen)
		{
			localPosition = this.tranes[0].localPosition + Vector3.left * (this.pading * (float)this.tranes.Length - 25f);
		}
		else
		{
			localPosition = this.tranes[0].localPosition + Vector3.left * (this.pading - 25f);
		}
		this.btn_open.transform.localPosition = Vector3.MoveTowards(this.btn_open.transform.localPosition, localPosition, Time.deltaTime * this.packUpSpeed);
		// Exact equality holds because MoveTowards returns the target itself once it is within one
		// step.
		if (this.btn_open.transform.localPosition == localPosition)
		{
			base.enabled = false;
			if (!this.isOpen)
			{
				// Extra buttons are hidden only after the collapse finishes, so they slide back
				// before they vanish; SetPopupBarState showed them before the move began.
				for (int j = 1; j < this.tranes.Length; j++)
				{
					this.tranes[j].gameObject.SetActive(false);
				}
			}
			else
			{
				// Bubbles appear only after the bar has fully opened.
				if (this.openDialog)
				{
					this.ShowDialog();
				}
				else if (this.showFirstDialog == 0)
				{
					this.OpenDialog2();
				}
				SingleTonBase<GuideManager>.Instance.CheckGuide();
			}
			for (int k = 0; k < this.tranes.Length; k++)
			{
				this.tranes[k].GetComponent<Button>().interactable = true;
			}
		}
	}
	private void OpenDialog2()
	{
		if (SingleTonBase<GuideManager>.Instance.IsComplete)
		{
			this.popDialog_2.gameObject.SetActive(true);
			this.popDialog_2.localScale = Vector3.one;
			this.popDialog_2.DOPunchScale(Vector3.one * 0.1f, 0.2f, 10, 1f);
			SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(26).sound, 1f, false);
			this.popDialog_2.position = this.fishBtn.transform.position;
			this.dialogText_2.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(82);
		}
	}
	private void OnClick()
	{
		this.SetPopupBarState(!this.isOpen);
		if (this.openDialog)
		{
			this.HideDialog();
			// isOpen already holds the new state. Shutting drops the pending dialog; opening keeps
			// it so Update can show it again on arrival.
			if (!this.isOpen)
			{
				this.openDialog = false;
			}
		}
	}
	public void SetPopupBarState(bool isOpen)
	{
		base.enabled = true;
		this.isOpen = isOpen;
		this.arrow.transform.localScale = new Vector3((float)(isOpen ? -1 : 1), 1f, 1f);
		for (int i = 1; i < this.tranes.Length; i++)
		{
			this.tranes[i].gameObject.SetActive(true);
		}
	}
	/// <summary>
	/// Jumps straight to the open layout without animation and does not turn Update on.
	/// </summary>
	public void Open()
	{
		this.isOpen = true;
		this.arrow.transform.localScale = new Vector3(-1f, 1f, 1f);
		for (int i = 0; i < this.tranes.Length; i++)
		{
			this.tranes[i].localPosition = this.tranes[0].localPosition + Vector3.left * this.pading * (float)i;
			this.tranes[i].gameObject.SetActive(true);
		}
		this.btn_open.transform.localPosition = this.tranes[0].localPosition + Vector3.left * (this.pading * (float)this.tranes.Length - 25f);
	}
}
