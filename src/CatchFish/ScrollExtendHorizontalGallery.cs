/*
 * Horizontal gallery variant of the extended scroll base. At Start it looks up the ScrollRect on
 * its own object.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CatchFish {
    public class ScrollExtendHorizontalGallery : ScrollExtendBase {
       
        /// <summary>
        /// A separate padding from the inherited padding field; each is set on its own in the
        /// inspector.
        /// </summary>
        [SerializeField]
        private MyPadding _padding;

        private ScrollRect _scrollRect;

        /// <summary>
        /// Settable by any caller; it is 0 until something assigns it.
        /// </summary>
        public float MiddleItemScale { get; set; }
    
        void Start() {
            _scrollRect = GetComponent<ScrollRect>();
        }

        public void MoveToTargetItem(int index) {
        }

        private void MoveToNextItem() {

        }

        private void ItemScale() {

        }
    
    }
}
