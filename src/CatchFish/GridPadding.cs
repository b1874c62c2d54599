/*
 * Inspector-editable layout values for a grid: cell size, spacing and item scale.
 */
using System;
using UnityEngine;
namespace CatchFish
{
    [Serializable]
    public class GridPadding
    {
        public Vector2 cellSize;
        public Vector2 Spacing;
        public Vector3 itemScale;
    }
}
