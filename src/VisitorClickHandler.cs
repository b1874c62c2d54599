/*
 * Forwards pointer clicks on this object to the D3Visitor found on it or a parent during Start; if
 * none was found, clicks are ignored.
 */
using UnityEngine.EventSystems;

public class VisitorClickHandler : UnityEngine.MonoBehaviour, IPointerClickHandler
{
    private D3Visitor d3Visitor;
    void Start()
    {
        d3Visitor = GetComponentInParent<D3Visitor>();
    }
    public void OnPointerClick(PointerEventData eventData)
    {
        if (d3Visitor != null)
        {
            d3Visitor.OnVisitorClicked();
        }
    }
}
