/*
 * Runs one tutorial step at a time on the UI. GuideManager passes in a GuideStepData through the
 * public StartGuide. CheckGuide then finds the step's target by name and, based on the guide type,
 * starts click, drag, camera-move or dialog guidance. Click and drag go through OpenGuide and the
 * private StartGuide, which record the target with its original parent and sibling index, place
 * the arrow and optional dialog, and raise the mask. A click on the overlaid virtual button, or a
 * drop of the dragged item, passes the action on to the real target. It then calls CloseGuide,
 * which hides everything and raises onGuideComplete so the manager can advance.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 新手指引
/// </summary>
public class GuideController : MonoBehaviour
{
    /// <summary>
    /// Converts a screen point into the virtual button's parent rectangle when the click target is
    /// a scene visitor rather than a UI control.
    /// </summary>
    [SerializeField]
    private Camera uiCamera;

    /// <summary>
    /// Full-screen overlay. Drag targets are reparented under it while guided, and its Image
    /// raycastTarget is switched off during a drag.
    /// </summary>
    [SerializeField]
    public GameObject gob_mask;

    /// <summary>
    /// Target being guided. It is set by the private StartGuide and cleared by CloseGuide.
    /// CheckGuide compares against it so the same target is not picked again.
    /// </summary>
    private Transform currentTarget;

    /// <summary>
    /// Original parent of currentTarget, kept so a dragged item can be returned to its place when a
    /// drag begins.
    /// </summary>
    private Transform targetParent;

    /// <summary>
    /// Sibling index of currentTarget under targetParent, restored together with the parent.
    /// </summary>
    private int childIndex;

    [SerializeField]
    private GuideArrow arrow;

    [SerializeField]
    private Transform dialogTrans;
    [SerializeField]
    private RectTransform roleTrans;
    [SerializeField]
    private Text dialogText;

    /// <summary>
    /// Overlay button sized and positioned over the target. OnClick forwards its click to the real
    /// control.
    /// </summary>
    [SerializeField]
    private Button virtualBtn;

    /// <summary>
    /// False only while a targetId click step has more than one FishItmeUI child. In that state
    /// OnClick fires the first child without closing, and GuideManager does not advance the step.
    /// </summary>
    public bool guideComplete=true;

    /// <summary>
    /// Keeping the previous step lets the private StartGuide skip the dialog pop-up when two
    /// consecutive steps share the same dialog ID.
    /// </summary>
    private GuideStepData guideStepData;
    private GuideStepData lastGuideStepData;

    public Action onGuideComplete;

    void Awake()
    {
        // Every virtual button click goes to OnClick, which relies on currentTarget and
        // guideStepData having been set by the private StartGuide.
        virtualBtn.onClick.AddListener(OnClick);
    }

    /// <summary>
    /// 设置步骤数据
    /// </summary>
    /// <param name="guideStepData"></param>
    public void StartGuide(GuideStepData guideStepData)
    {
        // The previous step is saved before it is replaced. A null step is accepted and makes
        // later CheckGuide calls return at once. Only forced steps raise the mask immediately.
        lastGuideStepData = this.guideStepData;
        this.guideStepData = guideStepData;
        if (guideStepData != null && guideStepData.isForce)
        {
            gob_mask.SetActive(true);
        }
    }

    /// <summary>
    /// Sets the mask's active state to the argument. Arrow, dialog and virtual button are hidden
    /// whatever the argument is.
    /// </summary>
    public void HideMask(bool hide)
    {
        gob_mask.SetActive(hide);
        arrow.gameObject.SetActive(false);
        dialogTrans.gameObject.SetActive(false);
        virtualBtn.gameObject.SetActive(false);
    }

    public void CheckGuide()
    {
        if (guideStepData == null)
            return;
        // Skip steps report completion without looking for any target.
        if (GuideType.Skip == guideStepData.guideType)
        {
            onGuideComplete?.Invoke();
            return;
        }
        // GameObject.Find only returns active objects, so a target that is not yet spawned or not
        // yet shown makes this step wait for a later CheckGuide.
        GameObject target = GameObject.Find(guideStepData.target);
        // Because && binds tighter than ||, this passes in two cases. The first is an active
        // target that is neither the current target nor its saved parent. The second is a
        // ShowDialog step with an empty target name, where target is null.
        if (target != null    &&
            target.activeInHierarchy  &&
            target.activeSelf && 
            target.transform != currentTarget && 
            target.transform != targetParent || 
            guideStepData.guideType==GuideType.ShowDialog && String.IsNullOrEmpty(guideStepData.target))
        {
            // GuideAction returns false, so the type switch always runs.
            if (!GuideAction(target))
            {
                switch (guideStepData.guideType)
                {
                    case GuideType.Click:

                        ClickGuide(target);
                        break;
                    case GuideType.Drag:
                        DragGuide(target);
                        break;
                    case GuideType.MoveCamera:
                        CameraMoveTo(target);
                        break;

                    case GuideType.Skip:
                        onGuideComplete?.Invoke();
                        break;
                    case GuideType.ShowDialog:
                        ShowDialog();
                        break;
                }
                
            }
            DebugUtil.LogError("####新手指引找到 id:" + guideStepData.stepID + "  目标" + guideStepData.target);
            return;
        }
        DebugUtil.LogError("@@@新手指引找不到 id:" + guideStepData.stepID + "  目标" + guideStepData.target);
    }

    private void ShowDialog()
    {
        // The dialog sequence runs as a coroutine so CheckGuide returns straight away.
        StartCoroutine(ShowDialogIE());
    }

    /// <summary>
    /// After the step's delay, the sequence slides the role in to x = -180 over 1 s and shows the
    /// dialog if its ID is nonzero. It holds for 3 s, hides the dialog, then slides the role out to
    /// x = 300. That adds 1 + 3 + 0.5 + 1 = 5.5 s beyond the delay before completion is raised.
    /// </summary>
    IEnumerator ShowDialogIE()
    {
        gob_mask.SetActive(true);
        arrow.gameObject.SetActive(false);
        dialogTrans.gameObject.SetActive(false);

        yield return new WaitForSeconds(guideStepData.delay);

        roleTrans.gameObject.SetActive(true);
        roleTrans.DOAnchorPosX(-180, 1);
        yield return new WaitForSeconds(1);
        //入场播放入场音效
        SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(251).sound, 1, false);
        //入场完成，弹出对话框
        if (guideStepData.dialog != 0)
        {
            dialogTrans.gameObject.SetActive(true);
            // Scale is reset first so the punch always starts from 1, even if a previous shrink
            // was left at 0.9.
            dialogTrans.localScale = Vector3.one;
            dialogTrans.DOPunchScale(Vector3.one * 0.2f, 0.2f);
            //对话音效
            SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(26).sound);

            dialogText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(guideStepData.dialog);
        }

        yield return new WaitForSeconds(3);

        dialogTrans.DOScale(Vector3.one * 0.9f, 0.1f).OnComplete(() => { dialogTrans.gameObject.SetActive(false); });

        yield return new WaitForSeconds(0.5f);

        roleTrans.DOAnchorPosX(300, 1).OnComplete(() => { roleTrans.gameObject.SetActive(false); });

        yield return new WaitForSeconds(1);

        // Completion is raised before the manager re-checks, so a step that does not wait for
        // confirmation has already moved on when the next target search runs.
        onGuideComplete?.Invoke();
        SingleTonBase<GuideManager>.Instance.CheckGuide();
        

    }

    /// <summary>
    /// 摄像头移动
    /// </summary>
    /// <param name="gob_exhibition"></param>
    private void CameraMoveTo(GameObject gob_exhibition)
    {
        // The mask blocks input until the camera reaches the exhibition's FishMoveTo position. The
        // target must carry a D3Exhibition.
        gob_mask.SetActive(true);
        arrow.gameObject.SetActive(false);
        dialogTrans.gameObject.SetActive(false);
        D3Exhibition exhibition = gob_exhibition.GetComponent<D3Exhibition>();
        SingleTonBase<CameraMove>.Instance.MoveTo(exhibition.FishMoveTo.position,()=> 
        {
            gob_mask.SetActive(false);
            onGuideComplete?.Invoke();
            SingleTonBase<GuideManager>.Instance.CheckGuide();
        });
       
    }

    /// <summary>
    /// Picks the first FishItmeUI under the target whose fish data id or item data id equals
    /// targetId. If none matches, the step is left without guidance.
    /// </summary>
    private void DragGuide(GameObject parent)
    {
        FishItmeUI[] allFishs = parent.GetComponentsInChildren<FishItmeUI>();
        GameObject targetFish = null;
        for (int i = 0; i < allFishs.Length; i++)
        {
            if (allFishs[i].GetFishItemData() != null && allFishs[i].GetFishItemData().id == guideStepData.targetId)
            {
                targetFish = allFishs[i].gameObject;
                break;
            }
            if (allFishs[i].GetItemData() != null && allFishs[i].GetItemData().id == guideStepData.targetId)
            {
                targetFish = allFishs[i].gameObject;
                break;
            }
        }
        if (targetFish == null)
            return;
        // The drag handlers are subscribed immediately, even when OpenGuide delays the visual
        // setup.
        OpenGuide(targetFish.transform);
        var drag = targetFish.GetComponent<UIDrag>();
        drag.OnBegin += OnDragBegain;
        drag.OnEnd += OnDragEnd;
        drag.OnDrop += OnDrop;


        // The drop target is found by name. Every other BagGangItemUI under its parent is
        // disabled, so only the intended slot stays enabled until OnDrop turns them all back on.
        GameObject gob_target = GameObject.Find(guideStepData.dragTarget);
        BagGangItemUI[] gangs = gob_target.transform.parent.GetComponentsInChildren<BagGangItemUI>();
        for (int i = 0; i < gangs.Length; i++)
        {
            if (gangs[i].gameObject != gob_target)
            {
                gangs[i].enabled = false;
            }
        }

        arrow.StartDrag(gob_target.transform.position);
    }

    /// <summary>
    /// 拖拽开始
    /// </summary>
    /// <param name="uidrag"></param>
    private void OnDragBegain(UIDrag uidrag)
    {
        // During a drag the mask stops catching raycasts so slots beneath it can be reached. The
        // item goes back to its original parent and index.
        arrow.gameObject.SetActive(false);
        gob_mask.GetComponent<Image>().raycastTarget = false;
        currentTarget.SetParent(targetParent);
        currentTarget.SetSiblingIndex(childIndex);
    }

    private void OnDragEnd(UIDrag uidrag)
    {
        // If a drag ends without a drop, the arrow restarts toward the slot and the item is lifted
        // back under the mask.
        GameObject target = GameObject.Find(guideStepData.dragTarget);
        arrow.StartDrag(target.transform.position);
        gob_mask.GetComponent<Image>().raycastTarget = true;
        currentTarget.SetParent(gob_mask.transform);
        currentTarget.SetAsFirstSibling();
    }

    /// <summary>
    /// 拖拽结束
    /// </summary>
    private void OnDrop()
    {
        // Unsubscribing all three handlers means later drags of this item no longer drive the
        // guide.
        UIDrag drag = currentTarget.GetComponent<UIDrag>();
        drag.OnBegin -= OnDragBegain;
        drag.OnEnd -= OnDragEnd;
        drag.OnDrop -= OnDrop;
        gob_mask.GetComponent<Image>().raycastTarget = true;
        GameObject gob_target = GameObject.Find(guideStepData.dragTarget);
        BagGangItemUI[] gangs = gob_target.transform.parent.GetComponentsInChildren<BagGangItemUI>();
        for (int i = 0; i < gangs.Length; i++)
        {
            // Re-enables every BagGangItemUI under the slot's parent, including those DragGuide
            // disabled.
            gangs[i].enabled = true;
        }
        CloseGuide();
    }

    /// <summary>
    /// 点击
    /// </summary>
    private void ClickGuide(GameObject target)
    {

        // With targetId set, the first FishItmeUI child is guided whatever its id. For example, 3
        // children set guideComplete false and 1 child sets it true. With no children,
        // AddGuideStep(false) advances only waitConfirm steps and does not re-check.
        if (guideStepData.targetId != 0)
        {
            var btn_data = target.GetComponentsInChildren<FishItmeUI>();
            if (btn_data.Length > 0)
            {
                guideComplete = btn_data.Length <= 1;
                GameObject targetFish = btn_data[0].gameObject;
                var rect = virtualBtn.GetComponent<RectTransform>();
                var btn = targetFish.GetComponentInChildren<Button>();
                rect.sizeDelta = btn.image.rectTransform.sizeDelta;
                rect.position = btn.image.rectTransform.position;
                OpenGuide(targetFish.transform);

            }
            else
            {
                guideComplete = true;
                SingleTonBase<GuideManager>.Instance.AddGuideStep(false);
            }
            return;
        }

        
        // The Button, child Button, Toggle, Dropdown, then D3Visitor fallback order matches
        // OnClick, so both pick the same kind of control.
        var _target = target.GetComponent<Button>();
        if (_target == null)
        {
            _target = target.GetComponentInChildren<Button>();
        }

        if (_target != null)
        {
            var rect = virtualBtn.GetComponent<RectTransform>();
            if (_target.image != null)
            {
                // With an image, the virtual button takes the target graphic's rect size.
                // Otherwise it copies the button's own RectTransform.
                rect.sizeDelta = new Vector2(_target.targetGraphic.rectTransform.rect.width, _target.targetGraphic.rectTransform.rect.height);
                rect.position = _target.targetGraphic.rectTransform.position;

            }
            else
            {
                var rect1 = _target.GetComponent<RectTransform>();
                rect.sizeDelta = rect1.sizeDelta;
                rect.position = rect1.position;
            }
        }
        else if (target.GetComponent<Toggle>() != null)
        {
            var toggle = target.GetComponent<Toggle>();
            var rect = virtualBtn.GetComponent<RectTransform>();
            rect.sizeDelta = toggle.image.rectTransform.sizeDelta;
            rect.position = toggle.image.rectTransform.position;
        }
        else if(target.GetComponent<Dropdown >()!=null)
        {
            var toggle = target.GetComponent<Dropdown>();
            var rect = virtualBtn.GetComponent<RectTransform>();
            rect.sizeDelta = toggle.GetComponent<RectTransform>().sizeDelta;
            rect.position = toggle.GetComponent<RectTransform>().position;
        }
        else 
        {
            var visitor = target.GetComponent<D3Visitor>();
            var rect = virtualBtn.GetComponent<RectTransform>();
            // A scene visitor gets a fixed 200×300 button. Its sprite position is projected
            // through Camera.main to screen, then into the virtual button's parent rectangle
            // through uiCamera.
            rect.sizeDelta = new Vector2(200, 300);
            Vector2 wldPos =Camera.main.WorldToScreenPoint( visitor.SpritePos());

            RectTransformUtility.ScreenPointToWorldPointInRectangle(rect.parent.GetComponent<RectTransform>(), wldPos, uiCamera, out Vector3 up_pos);
            rect.position = up_pos;



        }
        OpenGuide(target.transform); 
    }

    private void OnClick()
    {
        // While guideComplete is false this returns without CloseGuide, leaving the mask and
        // virtual button up for another click.
        if (guideStepData.targetId != 0)
        {
            var btn_data = currentTarget.GetComponentsInChildren<FishItmeUI>();
            var button = btn_data[0].gameObject.GetComponentInChildren<Button>();
            button.onClick.Invoke();
            if (!guideComplete)
                return;

        }
        else
        {
            var _target = currentTarget.GetComponent<Button>();
            if (_target == null)
            {
                _target = currentTarget.GetComponentInChildren<Button>();
            }

            if (_target != null)
            {
                _target.onClick.Invoke();
            }
            else if (currentTarget.GetComponent<Toggle>() != null)
            {
                currentTarget.GetComponent<Toggle>().isOn = true;
            }
            else if (currentTarget.GetComponent<Dropdown>() != null)
            {
                currentTarget.GetComponent<Dropdown>().Show();
            }
            else
            {
                // Final fallback. The target must carry a D3Visitor.
                currentTarget.GetComponent<D3Visitor>().OnVisitorClicked();
            }
        }
        CloseGuide();
    }

    private void OnSelect(bool select)
    {
        // Removes itself before closing, so one toggle change closes the guide only once.
        currentTarget.GetComponent<Toggle>().onValueChanged.RemoveListener(OnSelect);
        CloseGuide();
    }

    private void OpenGuide(Transform trans)
    {
        // With a positive delay the mask goes up at once, and the target is marked only after the
        // delay.
        if (guideStepData.delay > 0)
        {
            StartCoroutine(Delay(trans));
        }
        else StartGuide(trans);
    }

    IEnumerator Delay(Transform trans)
    {
        gob_mask.SetActive(true);
        yield return new WaitForSeconds(guideStepData.delay);
        StartGuide(trans);
    }

    /// <summary>
    /// 设置目标
    /// </summary>
    /// <param name="trans"></param>
    private void StartGuide(Transform trans)
    {
        currentTarget = trans;
        gob_mask.SetActive(true);
        //保存原来的父节点和层级位置
        targetParent = currentTarget.parent;
        for (int i = 0; i < targetParent.childCount; i++)
        {
            if (targetParent.GetChild(i) == currentTarget)
            {
                childIndex = i;
                break;
            }
        }

        // Mirroring flips the arrow's scale. For example, mirror true with ymirror false gives
        // (-1, 1, 1).
        arrow.transform.localScale = new Vector3(guideStepData.mirror ? -1 : 1, guideStepData.ymirror ? -1 : 1, 1);
        // A target without a RectTransform uses the virtual button position already set by
        // ClickGuide. The offset is then added in local space in both cases.
        if (currentTarget.GetComponent<RectTransform>() == null)
        {
            arrow.transform.localPosition = virtualBtn.transform.localPosition;
        }
        else
        {
            arrow.transform.position = currentTarget.position;
        }
        arrow.transform.localPosition += new Vector3(guideStepData.offset.x, guideStepData.offset.y,0);

        if (guideStepData.dialog!=0)
        {
            // The dialog is shown only when its ID differs from the previous step's.
            if (lastGuideStepData==null || guideStepData.dialog!=lastGuideStepData.dialog)
            {
                dialogTrans.gameObject.SetActive(true);
                dialogTrans.localScale = Vector3.one;
                dialogTrans.DOPunchScale(Vector3.one * 0.2f, 0.2f);
                dialogText.text = DataManagerBase<LanguageDataManager, LanguageVO>.Instance.GetLanguage(guideStepData.dialog);
                //对话音效
                SingleTonBase<AudioController>.Instance.SoundPlay(DataManagerBase<SoundDataManager, SoundVO>.Instance.GetSoundData(26).sound);
            }
        }
        else
        {
            dialogTrans.gameObject.SetActive(false);
        }

        // Click steps show the arrow animation and virtual button. Drag steps move the item under
        // the mask. Other types set up neither.
        if (guideStepData.guideType == GuideType.Click)
        {
            arrow.StartClick();
            virtualBtn.gameObject.SetActive(true);
        }
        else if (guideStepData.guideType == GuideType.Drag)
        {
            currentTarget.SetParent(gob_mask.transform);
            currentTarget.SetAsFirstSibling();
        }
        
    }

    private void CloseGuide()
    {
        virtualBtn.gameObject.SetActive(false);
        gob_mask.SetActive(false);
        arrow.gameObject.SetActive(false);
        dialogTrans.gameObject.SetActive(false);
        currentTarget = null;
        targetParent = null;
        // Raising completion lets GuideManager advance to the next step.
        onGuideComplete?.Invoke();
    }

    /// <summary>
    /// 引导特殊行为
    /// </summary>
    /// <param name="gob"></param>
    /// <returns></returns>
    public bool GuideAction(GameObject gob)
    {
        // Always false, so CheckGuide always goes on to its type switch.
        return false;
    }

}
