/*
 * Marks its own RectTransform for a layout rebuild whenever it is enabled and whenever its size
 * changes, so the layout is recalculated.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CatchFish
{
    public class RectTest : MonoBehaviour
    {
        private void OnEnable() {
            LayoutRebuilder.MarkLayoutForRebuild(transform as RectTransform);
        }

        private void OnRectTransformDimensionsChange() {
            LayoutRebuilder.MarkLayoutForRebuild(transform as RectTransform);
        }
    }
}
