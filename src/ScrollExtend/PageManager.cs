/*
 * Turns a horizontal ScrollRect into a paged view. Init builds one page object for every pageSize
 * items, plus a list of normalized scroll positions, one per page. SetPage records the target page
 * and its position, either directly or through the matching PageNavItem, and Update eases the
 * scroll toward that position whenever no drag is active. On drag end, the position and drag
 * direction choose a page, either the nearest one or a one-step flip; the arrow buttons also step
 * one page. Init must run before any paging call, because pageArray is built there.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace ScrollExtend
{
    public class PageManager : MonoBehaviour, IDragHandler, IEndDragHandler, IBeginDragHandler
    {
        public bool isTest;
        public GameObject goPagePref;
        public bool cycleRect = true;
        public float smoothing = 1;
        public int pageSize = 1;
        int itemCount = 3;
        public enum ContentDefultPos
        {
            Head,
            Middle,
            End,
        }
        public ContentDefultPos defultPos;
        public enum PageTurningType
        {
            DragToCenter,
            EasyTrigger,
        }
        public PageTurningType flipPageType;
        public float toCenterAddOff;
        public bool useNav;
        public Transform pageNavGrid;
        public GameObject goPageNavPref;
        public bool useArrow;
        public Button btnArrowR;
        public Button btnArrowL;
        /// <summary>
        /// Normalized horizontal positions of the pages, spread evenly from 0 to 1; the list index
        /// equals the page index.
        /// </summary>
        List<float> pageArray;
        List<PageNavItem> toggleArray;
        int pageCount;
        ScrollRect rect;
        /// <summary>
        /// Position that Update eases toward; it is set by SetPage or by a nav item click.
        /// </summary>
        float targethorizontal = 0;
        int targetPageIndex;
        /// <summary>
        /// True from drag start to drag end; while it is set, Update leaves the scroll position to
        /// the user.
        /// </summary>
        bool isDrag;
        /// <summary>
        /// Called once for each created page object, with the object and its page index, so callers
        /// can fill in its content; it must be assigned before Init.
        /// </summary>
        public Action<GameObject, int> OnInitItem;
        private void Start()
        {
            rect = transform.GetComponent<ScrollRect>();
            if (useArrow)
            {
                // The arrow buttons are wired only when useArrow is set, and both must then be
                // assigned.
                btnArrowR.AddListener(ArrowRBtnClick);
                btnArrowL.AddListener(ArrowLBtnClick);
            }
            // In test mode paging starts without an outside Init call, and the content's existing
            // children are counted as the items.
            if (isTest)
            {
                Init();
            }
        }
        private void ArrowRBtnClick()
        {
            // From the last page with cycling on, the view is placed just left of 0, so the ease
            // to page 0 slides in from that side instead of scrolling back across every page.
            // Without cycling, an index past the end is ignored by SetPage.
            if (cycleRect && targetPageIndex == pageArray.Count - 1)
            {
                rect.horizontalNormalizedPosition = -0.1f;
                SetPage(0);
            }
            else
            {
                SetPage(targetPageIndex + 1);
            }
        }
        private void ArrowLBtnClick()
        {
            // Mirror of the right arrow: from page 0 the view is placed just past 1 and then eases
            // into the last page.
            if (cycleRect && targetPageIndex == 0)
            {
                rect.horizontalNormalizedPosition = 1.1f;
                SetPage(pageArray.Count - 1);
            }
            else
            {
                SetPage(targetPageIndex - 1);
            }
        }
        public void MoveToAssignPage(int index)
        {
            // Converts an item index into a page by rounding down. With pageSize 2, index 5 gives
            // page 2. Results out of range are ignored by SetPage.
            SetPage(index / pageSize);
        }
        public void Init(int itemCount = 0)
        {
            // Init may run before Start, so the ScrollRect is fetched here as well.
            if (rect == null)
            {
                rect = transform.GetComponent<ScrollRect>();
            }
            rect.horizontalNormalizedPosition = 0;
            if (isTest)
            {
                // Test mode counts the children already under the content, before the page objects
                // below are added to it.
                this.itemCount = rect.content.transform.childCount;
            }
            else
            {
                this.itemCount = itemCount;
            }
            pageArray = new List<float>();
            // The page count is items divided by pageSize, rounded up. For example, 7 items with
            // pageSize 3 give 3 pages at positions 0, 0.5 and 1. A single page divides by 1 and
            // sits at 0, and zero items give no pages.
            pageCount = Convert.ToInt32(Math.Ceiling(this.itemCount * 1.0f / pageSize));
            int tempCount = pageCount - 1;
            if (tempCount == 0)
                tempCount = 1;
            for (int i = 0; i < pageCount; i++)
            {
                pageArray.Add(i * 1.0f / (tempCount));
            }
            // With 3 pages the interval is 0.5, so arriveValue is 0.05 at the default tenth.
            pageArrayInterval = pageArray.Count > 1 ? pageArray[1] - pageArray[0] : 0;
            arriveValue = pageArrayInterval * arrivePercent;
            if (useNav)
            {
                toggleArray = new List<PageNavItem>();
            }
            for (int i = 0; i < pageCount; i++)
            {
                // One object is created per page, not per item, and its name gets the page index
                // appended.
                var go = NewGameUIKeepPrefReal(goPagePref, rect.content);
                go.name = go.name + i;
                go.SetActive(true);
                if (OnInitItem != null)
                    OnInitItem(go, i);
                if (useNav)
                {
                    var toggleGo = NewGameUIKeepPrefReal(goPageNavPref, pageNavGrid);
                    toggleGo.name = toggleGo.name + i;
                    toggleGo.SetActive(true);
                    var item = toggleGo.GetComponent<PageNavItem>();
                    // Each nav item reports its index back to OnPageNavItemClick, which moves the
                    // scroll target.
                    item.Init(OnPageNavItemClick, i);
                    toggleArray.Add(item);
                }
            }
            // Middle calls no SetPage, so the target position and target page keep their earlier
            // values.
            switch (defultPos)
            {
                case ContentDefultPos.Head:
                    SetPage(0); break;
                case ContentDefultPos.End:
                    SetPage(pageArray.Count - 1); break;
                default: break;
            }
            if (pageNavGrid != null)
            {
                // The nav strip is hidden when there is at most one page.
                if (pageCount <= 1)
                {
                    pageNavGrid.gameObject.SetActive(false);
                }
                else
                {
                    pageNavGrid.gameObject.SetActive(true);
                }
            }
        }
        /// <summary>
        /// Takes a page index, unlike MoveToAssignPage, which takes an item index.
        /// </summary>
        public void MoveToPage(int index)
        {
            SetPage(index);
        }
        void SetPage(int pageIndex)
        {
            // Out-of-range indices change nothing and raise no event. This includes -1, which an
            // arrow produces at the first page when cycling is off.
            if (pageCount > pageIndex && pageIndex >= 0)
            {
                if (useNav)
                {
                    // With nav on, the nav item's BtnClick sets the scroll target through
                    // OnPageNavItemClick and highlights that item, so the nav strip and the scroll
                    // stay in step.
                    toggleArray[pageIndex].BtnClick();
                }
                else
                {
                    targethorizontal = pageArray[pageIndex];
                }
                // The previous target becomes the current page before the new target is stored, so
                // curPageIndex lags one call behind.
                curPageIndex = targetPageIndex;
                targetPageIndex = pageIndex;
                // Fires for every accepted call, even when the index equals the current target.
                OnTagChanged?.Invoke(targetPageIndex);
            }
        }
        public int GetTargetIndex()
        {
            return targetPageIndex;
        }
        public bool eachPageChangedTrigger;
        public Action<int> OnTagChanged;
        private void OnPageNavItemClick(int index)
        {
            targethorizontal = pageArray[index];
        }
        /// <summary>
        /// Returns 0 both for the first item and for an item that is not in the list.
        /// </summary>
        int GetToggleIndex(PageNavItem toggle)
        {
            for (int i = 0; i < toggleArray.Count; i++)
            {
                if (toggleArray[i] == toggle)
                {
                    return i;
                }
            }
            return 0;
        }
        private void Update()
        {
            if (!isDrag)
            {
                // Each frame, Lerp covers a fraction of the remaining distance equal to smoothing
                // times deltaTime. With smoothing 1 at 0.02 s that is 2 percent per frame, and a
                // fraction of 1 or more jumps straight to the target.
                rect.horizontalNormalizedPosition = Mathf.Lerp(rect.horizontalNormalizedPosition, targethorizontal, Time.deltaTime * smoothing);
            }
        }
        private void OnScrollRectValueChanged(Vector2 arg0)
        {
        }
        /// <summary>
        /// 拖拽的移动过程中，检查拖拽是否已经到下一个指定页面
        /// </summary>
        void MoveToTargetItem()
        {
            // Walks through the intermediate pages toward the target. It fires OnTagChanged for
            // each page once the scroll comes within arriveValue of that page's position; with 3
            // pages, the middle page triggers within 0.05 of 0.5. nextHorizontal must already be
            // set by GetNextPageIndex, and the walk stops at once if the current page is past the
            // target.
            if (curPageIndex <= targetPageIndex)
            {
                Debug.LogError($"1111111111111111111111111111111  curHorizontal：{curHorizontal}  targethorizontal：{targethorizontal}");
                Debug.LogError($"2222222222222222222222222222222  curHorizontal：{curHorizontal}  nextHorizontal：{nextHorizontal}");
                if (Mathf.Abs(rect.horizontalNormalizedPosition - nextHorizontal) <= arriveValue)
                {
                    Debug.LogError("触发页面：" + nextPageIndex);
                    OnTagChanged?.Invoke(nextPageIndex);
                    curPageIndex = nextPageIndex;
                    // Reaching the target ends the walk; otherwise the next page toward the target
                    // is chosen.
                    if (curPageIndex == targetPageIndex)
                    {
                        Debug.LogError("!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!结束");
                        beginMove = false;
                    }
                    else
                    {
                        GetNextPageIndex();
                    }
                }
            }
            else
            {
                beginMove = false;
                Debug.LogError("33333333333333333  rect.horizontalNormalizedPosition：" + rect.horizontalNormalizedPosition);
                Debug.LogError("33333333333333333  curHorizontal：" + curHorizontal);
            }
        }
        /// <summary>
        /// 向下一个页面移动
        /// </summary>
        void GetNextPageIndex()
        {
            // The direction comes from where the scroll sits relative to the target. At or past
            // the target, the step is toward index 0; before it, the step is toward the last
            // index. Both results are clamped to the list's range.
            if (rect.horizontalNormalizedPosition - targethorizontal >= 0)
            {
                nextPageIndex = curPageIndex - 1;
                nextPageIndex = nextPageIndex >= 0 ? nextPageIndex : 0;
                Debug.LogError($"移动向Index = 0 方向，curPageIndex：{curPageIndex}  nextPageIndex：{nextPageIndex}  targetPageIndex：{targetPageIndex}");
            }
            else
            {
                nextPageIndex = curPageIndex + 1;
                nextPageIndex = nextPageIndex < pageArray.Count ? nextPageIndex : pageArray.Count - 1;
                Debug.LogError($"移动向Index = Lenght-1 方向，curPageIndex：{curPageIndex}  nextPageIndex：{nextPageIndex}  targetPageIndex：{targetPageIndex}");
            }
            nextHorizontal = pageArray[nextPageIndex];
        }
        float arrivePercent = 1 / 10.0f;
        Vector2 dragStartPos;
        int nextPageIndex = -1;
        /// <summary>
        /// Static, so one selected nav item is shared across all PageManager and PageNavItem
        /// instances.
        /// </summary>
        public static PageNavItem curToggleItem;
        bool beginMove;
        float pageArrayInterval;
        float arriveValue;
        int curPageIndex;
        float curHorizontal;
        float nextHorizontal;
        public void OnBeginDrag(PointerEventData eventData)
        {
            // The start point is kept in screen pixels so drag direction and distance can be
            // measured at drag end.
            dragStartPos = eventData.position;
            isDrag = true;
        }
        bool leftToRight;
        public void OnDrag(PointerEventData eventData)
        {
            isDrag = true;
        }
        public Action<float> OnDragProcessChanged;
        public void OnEndDrag(PointerEventData eventData)
        {
            isDrag = false;
            // The index stays 0 for an unlisted flip type. A negative result keeps the current
            // page, and Update then resumes easing to the unchanged target.
            int index = 0;
            switch (flipPageType)
            {
                case PageTurningType.DragToCenter:
                    index = DoDragToCenter(eventData);
                    break;
                case PageTurningType.EasyTrigger:
                    index = DoEasyTrigger(eventData);
                    break;
                default: break;
            }
            if (index < 0)
                return;
            // Any exception from SetPage is discarded, so drag end returns normally.
            try
            {
                SetPage(index);
            }
            catch (Exception)
            {
            }

        }
        int DoDragToCenter(PointerEventData eventData)
        {
            int index = 0;
            // Dragging left (pointer x decreasing) raises the bar that a later page must beat by
            // toCenterAddOff, which favors higher indices. Dragging right lowers that bar, which
            // favors lower indices.
            float toCenterAddOffTemp = eventData.position.x - dragStartPos.x < 0 ? toCenterAddOff : -toCenterAddOff;
            var intervel = rect.horizontalNormalizedPosition;
            // With cycling on, overscrolling before 0 picks the last page and overscrolling past 1
            // picks the first. The view is then placed just beyond the far end so it eases into
            // the wrapped page.
            if (cycleRect)
            {
                if (intervel < 0)
                {
                    index = pageArray.Count - 1;
                    rect.horizontalNormalizedPosition = 1.1f;
                    return index;
                }
                if (intervel > 1)
                {
                    index = 0;
                    rect.horizontalNormalizedPosition = -0.1f;
                    return index;
                }
            }
            // Starting from page 0, each later page replaces the best when its distance is below
            // the best distance plus the offset. For example, with pages at 0, 0.5 and 1, position
            // 0.22 and offset 0.1 to the left: 0.28 < 0.22 + 0.1, so page 1 wins even though page
            // 0 is nearer.
            float pageArrayInterVal = Mathf.Abs(pageArray[index] - intervel);
            for (int i = 1; i < pageArray.Count; i++)
            {
                float swithPageValue = Mathf.Abs(pageArray[i] - intervel);
                if (swithPageValue < pageArrayInterVal + toCenterAddOffTemp)
                {
                    index = i;
                    pageArrayInterVal = swithPageValue;
                }
            }
            return index;
        }
        int DoEasyTrigger(PointerEventData eventData)
        {
            var dragWidht = eventData.position.x - dragStartPos.x;
            // Drags shorter than 5 pixels return -1, so a tap or a jitter leaves the page
            // unchanged.
            if (Mathf.Abs(dragWidht) < 5f)
            {
                return -1;
            }
            int index = targetPageIndex;
            bool pullRightTurn = dragWidht < 0;
            float intervel = rect.horizontalNormalizedPosition;
            if (cycleRect)
            {
                if (intervel < 0)
                {
                    index = pageArray.Count - 1;
                    rect.horizontalNormalizedPosition = 1.1f;
                    return index;
                }
                if (intervel > 1)
                {
                    index = 0;
                    rect.horizontalNormalizedPosition = -0.1f;
                    return index;
                }
            }
            // A leftward drag goes to the next page and a rightward drag to the previous one;
            // results past either end are ignored by SetPage.
            if (pullRightTurn)
            {
                index++;
            }
            else
            {
                index--;
            }
            return index;
        }
        #region 工具
        GameObject NewGameUIKeepPrefReal(GameObject prefab, Transform parent = null)
        {
            // The locals transform and rect shadow this component's members and refer to the new
            // object; the prefab must carry a RectTransform.
            GameObject go = UnityEngine.Object.Instantiate(prefab);
            Transform transform = go.transform;
            RectTransform rect = go.GetComponent<RectTransform>();
            if (parent)
            {
                // SetParent keeps the world position by default, so scale is reset to 1 and local
                // z to 0 to sit flat in the parent's layout; rotation is zeroed either way.
                transform.SetParent(parent);
                rect.localScale = Vector3.one;
                rect.localPosition = new Vector3(rect.localPosition.x, rect.localPosition.y, 0);
            }
            rect.localEulerAngles = Vector3.zero;
            return go;
        }
        #endregion
    }
}
