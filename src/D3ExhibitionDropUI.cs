/*
 * Acts as one decoration slot's drop target, passing itself and the dropped UIDrag to onDrop.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class D3ExhibitionDropUI : ObjectBase, IDropHandler, IEventSystemHandler, IPointerEnterHandler, IPointerExitHandler
{
	public Action<D3ExhibitionDropUI, UIDrag> onDrop;

	public D3DecorateData d3DecorateData { get; set; }

	public void OnDrop(PointerEventData data)
	{
		GameObject pointerDrag = data.pointerDrag;
		if ((bool)pointerDrag)
		{
			UIDrag component = pointerDrag.GetComponent<UIDrag>();
			// Only drags still in DragBegin are forwarded, so a drag already handled elsewhere is
			// ignored.
			if ((bool)component && component.DragState == UIDragState.DragBegin && onDrop != null)
			{
				onDrop(this, component);
			}
		}
	}

	public void OnPointerEnter(PointerEventData data)
	{
		DebugUtil.Log("0000000000000000000000000");
	}

	public void OnPointerExit(PointerEventData data)
	{
	}
}
