/*
 * Shows a bag panel for one exhibition, listing either the items already placed in its extra slots
 * (page 0) or the bag items whose itemType equals the selected page. The scroll view calls OnItem
 * for each row it builds, binding the row UI and its UIDrag to an index into showItems. Dragging a
 * row shows dragIcon and the drop targets built by ShowDecorate, and a drop sends an exhibition
 * update that places the dragged item in that slot, then mirrors the result into the bag. Clicking
 * a row asks the server to take that item out of the exhibition. Open must run before any tab,
 * click or drag, because it sets d3Exhibition and trimPointGrid.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using Google.Protobuf.Collections;
using Protobuf;
using UnityEngine;
using UnityEngine.UI;

public class D3BagUI : ObjectBase
{
	[SerializeField]
	private ScrollViewportExtendNew scroll;

	[SerializeField]
	private GameObject trimPre;

	[SerializeField]
	public Image dragIcon;

	[SerializeField]
	private tabGezi[] tabImages;

	[SerializeField]
	private Sprite[] tabSprites;

	[SerializeField]
	protected GameObject lockGo;

	private int page;

	private D3Exhibition d3Exhibition;

	private Transform trimPointGrid;

	/// <summary>
	/// Row bindings keyed by the showItems index; an existing entry is updated in place, so its pos
	/// is kept across rebuilds.
	/// </summary>
	private Dictionary<int, UIItemData> uiItemDatas = new Dictionary<int, UIItemData>();

	private List<D3BagItemData> bagItems = new List<D3BagItemData>();

	private List<D3BagItemData> showItems = new List<D3BagItemData>();

	private void Awake()
	{
		scroll.OnInitialzeItem = OnItem;
	}

	private void Start()
	{
		SingleTonBase<GuideManager>.Instance.CheckGuide();
	}

	private void OnEnable()
	{
		AquariumMainGame.Instance.OnBagInfoChanged += OnBagInfoChanged;
	}

	private void OnDisable()
	{
		AquariumMainGame.Instance.OnBagInfoChanged -= OnBagInfoChanged;
	}

	/// <summary>
	/// Restores the previous tab's unselected sprite, then always switches to page 1 before
	/// rebuilding the list and the drop targets.
	/// </summary>
	public void Open(D3Exhibition data)
	{
		MyGo.SetActive(true);
		d3Exhibition = data;
		if (page != -1)
		{
			Sprite sprite = ((page == 0) ? tabSprites[0] : tabSprites[2]);
			for (int i = 0; i < tabImages[page].gezi.Length; i++)
			{
				tabImages[page].gezi[i].sprite = sprite;
			}
		}
		page = 1;
		OnBagInfoChanged();
		trimPointGrid = Trans.Find("Decorate");
		ShowDecorate();
		SingleTonBase<GuideManager>.Instance.CheckGuide();
	}

	private void OnItem(GameObject go, int dataIndex)
	{
		D3BagItemUI component = go.GetComponent<D3BagItemUI>();
		component.Init(showItems[dataIndex], page, OnItemClick);
		UIDrag component2 = go.GetComponent<UIDrag>();
		component2.Init(dataIndex);
		short num = 2620;
		component2.SetData(scroll.scrollRect, ItemBeginDrag, ItemDragMove, ItemDragEnd);
		// num is fixed at 2620, so this comparison is always true and every row can slide.
		bool canSlide = num > 1280;
		component2.SetCanSlide(canSlide);
		// Only rows on a bag page whose exhibitionId is 0 can be dragged; rows on page 0 are
		// already placed and never drag.
		if (page != 0 && showItems[dataIndex].exhibitionId == 0)
		{
			component2.SetCanDrag(can: true);
		}
		else
		{
			component2.SetCanDrag(can: false);
		}
		if (uiItemDatas.ContainsKey(dataIndex))
		{
			uiItemDatas[dataIndex].index = dataIndex;
			uiItemDatas[dataIndex].drag = component2;
			uiItemDatas[dataIndex].item = component;
		}
		else
		{
			uiItemDatas.Add(dataIndex, new UIItemData
			{
				item = component,
				drag = component2,
				pos = Vector3.zero,
				index = dataIndex
			});
		}
	}

	/// <summary>
	/// Finds the placed entry whose item id matches the clicked row; if none matches, the request
	/// is still sent with no extras.
	/// </summary>
	private void OnItemClick(D3BagItemUI itemUI)
	{
		ExhibitionExtraItem extraItemByItemID = d3Exhibition.GetExtraItemByItemID(itemUI.bagItemData.itemData.id);
		RepeatedField<ExhibitionExtraUpdate> repeatedField = new RepeatedField<ExhibitionExtraUpdate>();
		if (extraItemByItemID != null)
		{
			repeatedField.Add(new ExhibitionExtraUpdate
			{
				ItemId = extraItemByItemID.Id,
				ItemNum = -1,
				ItemIndex = extraItemByItemID.Index,
				Uuid = extraItemByItemID.Uuid
			});
		}
		ReqExhibitionUpdate reqExhibitionUpdate = new ReqExhibitionUpdate
		{
			ItemId = 0,
			ItemNum = 0,
			ExhibitionId = d3Exhibition.ExhibitionId
		};
		reqExhibitionUpdate.Extras.AddRange(repeatedField);
		AquariumMainGame.Instance.RequestExhibitionUpdate(reqExhibitionUpdate, delegate
		{
			List<ReqBagItemUpdate> list = new List<ReqBagItemUpdate>();
			for (int i = 0; i < repeatedField.Count; i++)
			{
				ReqBagItemUpdate reqBagItemUpdate = new ReqBagItemUpdate();
				reqBagItemUpdate.ItemId = repeatedField[i].ItemId;
				reqBagItemUpdate.ItemSum = 0;
				if (repeatedField[i].ItemNum == -1)
				{
					reqBagItemUpdate.Exhibition = 0;
					reqBagItemUpdate.Hall = 0;
				}
				else
				{
					reqBagItemUpdate.Exhibition = d3Exhibition.ExhibitionId;
					reqBagItemUpdate.Hall = d3Exhibition.SeneId;
				}
				reqBagItemUpdate.Uuid = repeatedField[i].Uuid;
				list.Add(reqBagItemUpdate);
			}
			AquariumMainGame.Instance.BagItemUpdate(list);
			d3Exhibition.ShowDecorateItem();
			SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(10).sound, 1f, false);
		});
	}

	/// <summary>
	/// Clicking the current tab only plays the sound; the list is rebuilt only when the page
	/// changes.
	/// </summary>
	public void OnTabBtn(int n)
	{
		if (page != n)
		{
			if (page != -1)
			{
				Sprite sprite = ((page == 0) ? tabSprites[0] : tabSprites[2]);
				for (int i = 0; i < tabImages[page].gezi.Length; i++)
				{
					tabImages[page].gezi[i].sprite = sprite;
				}
			}
			page = n;
			ShowExhibitionInfo();
		}
		SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(7).sound, 1f, false);
	}

	private void ShowExhibitionInfo()
	{
		Utility.DestoryAllChild(scroll.content);
		// Page 0 uses sprites 0 and 1 and every other page uses 2 and 3, the odd index marking the
		// selected tab.
		Sprite sprite = ((page == 0) ? tabSprites[1] : tabSprites[3]);
		for (int i = 0; i < tabImages[page].gezi.Length; i++)
		{
			tabImages[page].gezi[i].sprite = sprite;
		}
		switch (page)
		{
		case 0:
		{
			showItems.Clear();
			if (d3Exhibition.ExhibitionInfo.ExtraItems != null)
			{
				for (int k = 0; k < d3Exhibition.ExhibitionInfo.ExtraItems.Count; k++)
				{
					ItemData itemData4 = DataManagerBase<ItemDataManager, ItemVO>.Instance.GetItemData(d3Exhibition.ExhibitionInfo.ExtraItems[k].Id);
					showItems.Add(new D3BagItemData
					{
						uuid = d3Exhibition.ExhibitionInfo.ExtraItems[k].Uuid,
						exhibitionId = d3Exhibition.ExhibitionId,
						sceneId = d3Exhibition.SeneId,
						itemData = itemData4
					});
				}
			}
			// Sorts by ascending item id; for ids 7 and 3 the result is negative for (3, 7), so 3
			// comes first.
			showItems.Sort((D3BagItemData a, D3BagItemData b) => a.itemData.id - b.itemData.id);
			break;
		}
		default:
		{
			showItems.Clear();
			for (int j = 0; j < bagItems.Count; j++)
			{
				// The tab index is compared straight against itemType, so page n shows only items
				// of type n.
				if (bagItems[j].itemData.itemType == page)
				{
					showItems.Add(bagItems[j]);
				}
			}
			break;
		}
		}
		scroll.Init(showItems.Count);
	}

	private void ShowDecorate()
	{
		Utility.DestoryAllChild(trimPointGrid);
		for (int i = 0; i < d3Exhibition.TrimPoints.Length; i++)
		{
			GameObject gameObject = UnityEngine.Object.Instantiate(trimPre, trimPointGrid);
			gameObject.SetActive(value: true);
			// The name holds the trim point index, and ItemOnDrop parses it back with int.Parse,
			// so it must stay a plain integer.
			gameObject.name = i.ToString();
			D3ExhibitionDropUI component = gameObject.GetComponent<D3ExhibitionDropUI>();
			component.d3DecorateData = d3Exhibition.TrimPoints[i];
			component.onDrop = ItemOnDrop;
			d3Exhibition.TrimPoints[i].SetUIRectTg(gameObject.GetComponent<RectTransform>());
		}
		// Drop targets stay hidden until a drag begins.
		trimPointGrid.gameObject.SetActive(value: false);
	}

	private void OnBagInfoChanged()
	{
		bagItems = AquariumMainGame.Instance.GetBagItemDatas(1);
		ShowExhibitionInfo();
	}

	/// <summary>
	/// Builds one request that first removes whatever sits in the target slot, then places the
	/// dragged row there. If slot 2 holds item A and B is dropped on it, Extras becomes [A, -1,
	/// slot 2] then [B, +1, slot 2]; in the callback A gets Exhibition 0 and Hall 0, while B gets
	/// this exhibition and its scene.
	/// </summary>
	private void ItemOnDrop(D3ExhibitionDropUI ui, UIDrag drag)
	{
		DebugUtil.Log("ItemOnDrop================ " + ui.name);
		int index = int.Parse(ui.name);
		ExhibitionExtraItem extraItem = d3Exhibition.GetExtraItem(index);
		RepeatedField<ExhibitionExtraUpdate> repeatedField = new RepeatedField<ExhibitionExtraUpdate>();
		if (extraItem != null)
		{
			repeatedField.Add(new ExhibitionExtraUpdate
			{
				ItemId = extraItem.Id,
				ItemNum = -1,
				ItemIndex = extraItem.Index,
				Uuid = extraItem.Uuid
			});
		}
		repeatedField.Add(new ExhibitionExtraUpdate
		{
			ItemId = showItems[drag.Index].itemData.id,
			ItemNum = 1,
			ItemIndex = index,
			Uuid = showItems[drag.Index].uuid
		});
		ReqExhibitionUpdate req = new ReqExhibitionUpdate
		{
			ItemId = 0,
			ItemNum = 0,
			ExhibitionId = d3Exhibition.ExhibitionId
		};
		req.Extras.AddRange(repeatedField);
		// lockGo stays up until the server callback hides it.
		lockGo.SetActive(value: true);
		AquariumMainGame.Instance.RequestExhibitionUpdate(req, delegate
		{
			List<ReqBagItemUpdate> list = new List<ReqBagItemUpdate>();
			for (int j = 0; j < repeatedField.Count; j++)
			{
				ReqBagItemUpdate reqBagItemUpdate = new ReqBagItemUpdate();
				reqBagItemUpdate.ItemId = repeatedField[j].ItemId;
				reqBagItemUpdate.ItemSum = 0;
				if (repeatedField[j].ItemNum == -1)
				{
					reqBagItemUpdate.Exhibition = 0;
					reqBagItemUpdate.Hall = 0;
				}
				else
				{
					reqBagItemUpdate.Exhibition = d3Exhibition.ExhibitionId;
					reqBagItemUpdate.Hall = d3Exhibition.SeneId;
				}
				reqBagItemUpdate.Uuid = repeatedField[j].Uuid;
				list.Add(reqBagItemUpdate);
			}
			AquariumMainGame.Instance.BagItemUpdate(list);
			lockGo.SetActive(value: false);
			SingleTonBase<GuideManager>.Instance.AddGuideStep(true);
			d3Exhibition.ShowDecorateItem();
		});
		SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(211).sound, 1f, false);
		// Moving the drag out of DragBegin means no other drop target will handle this same drag.
		drag.DragState = UIDragState.DragIn;
		dragIcon.gameObject.SetActive(value: false);
		trimPointGrid.gameObject.SetActive(value: false);
		SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound, 1f, false);
	}

	/// <summary>
	/// drag.Index is the showItems index set in OnItem, so showItems must not change between
	/// binding and drag.
	/// </summary>
	private void ItemBeginDrag(UIDrag drag)
	{
		dragIcon.gameObject.SetActive(value: true);
		dragIcon.rectTransform.anchoredPosition = drag.StartPos;
		_ = uiItemDatas[drag.Index].item;
		dragIcon.sprite = Utility.LoadFromResource<Sprite>(showItems[drag.Index].itemData.icon);
		// Scaling is applied after SetNativeSize, so iconScale multiplies the sprite's native size
		// on all three axes.
		dragIcon.SetNativeSize();
		dragIcon.rectTransform.localScale = new Vector3(showItems[drag.Index].itemData.iconScale, showItems[drag.Index].itemData.iconScale, showItems[drag.Index].itemData.iconScale);
		trimPointGrid.gameObject.SetActive(value: true);
	}

	private void ItemDragMove(UIDrag drag)
	{
		// DragPos is added on each move, so it acts as a per-move offset from StartPos.
		dragIcon.rectTransform.anchoredPosition += drag.DragPos;
	}

	private void ItemDragEnd(UIDrag drag)
	{
		dragIcon.gameObject.SetActive(value: false);
		SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(34).sound, 1f, false);
		trimPointGrid.gameObject.SetActive(value: false);
	}
}
