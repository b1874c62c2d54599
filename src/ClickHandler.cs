using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Raises onClick when this object is clicked; owners such as ObjectClickHandler and D3Scene set
/// or add to it.
/// </summary>
public class ClickHandler : MonoBehaviour, IPointerClickHandler
{
    public Action onClick;

    public void OnPointerClick(PointerEventData eventData)
    {
        onClick?.Invoke();
    }
}
