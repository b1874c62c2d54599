/*
 * Gives the two scroll axes used by the circular scroll view.
 */
using CircularScrollView;
using UnityEngine;

namespace CircularScrollView {
    public enum e_Direction {
        Horizontal,
        Vertical
    }
}
