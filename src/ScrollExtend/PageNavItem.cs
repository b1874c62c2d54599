/*
 * A page-indicator button for PageManager. Init gives it a click callback and a zero-based page
 * index that is shown one-based, so index 0 reads 1. BtnClick, called by a tap or by
 * PageManager.SetPage, reports the index and then marks this item as chosen.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
namespace ScrollExtend
{
    public class PageNavItem : MonoBehaviour
    {
        public Button btn;
        public GameObject choseStateGo;
        public Text indexTxt;
        private int index;
        Action<int> OnBtnClick;
        void Start()
        {
            btn.AddListener(BtnClick);
        }
        public void Init(Action<int> OnBtnClick, int index)
        {
            this.OnBtnClick = OnBtnClick;
            this.index = index;
            indexTxt.text = (index + 1).ToString();
        }
        public void BtnClick()
        {
            if (OnBtnClick != null)
            {
                OnBtnClick(index);
            }
            SetChoseState();
        }
        void SetChoseState()
        {
            // The chosen item is held in the static PageManager.curToggleItem, so choosing one
            // item hides the marker of whichever item was chosen before, across all managers.
            if (PageManager.curToggleItem != null)
            {
                PageManager.curToggleItem.choseStateGo.SetActive(false);
            }
            choseStateGo.SetActive(true);
            PageManager.curToggleItem = this;
        }
    }
}
