/*
 * Uses a fish's local x position as its draw layer: SetLayer stores the layer and enables the
 * component, and Update reapplies it every frame so x returns to the layer value even if other
 * code moves it.
 */
using UnityEngine;

namespace CatchFish
{
    /// <summary>
    /// <para>小鱼模块</para>
    ///
    /// @file 'FishLayer.cs'
    /// @date 2022/5/21 11:54
    /// </summary>
    [DisallowMultipleComponent]
    public class FishLayer : MonoBehaviour
    {
        private int _cacheLayer;

        private int _layer;

        public int Layer
        {
            get { return _cacheLayer; }
        }

        private void Awake()
        {
            // Stays disabled until SetLayer, so Update does not pin x before a layer is known.
            enabled = false;
        }

        public void SetLayer(int layer)
        {
            enabled = true;
            // A negative layer, such as the -1 returned by a failed allocation, is still applied
            // to x but not stored in Layer, which keeps the last valid value.
            if (layer >= 0)
            {
                _cacheLayer = layer;
            }

            _layer = layer;
            SetPos();
        }

        private void Update()
        {
            SetPos();
        }

        private void SetPos()
        {
            transform.localPosition = new Vector3(_layer, transform.localPosition.y, transform.localPosition.z);
        }
    }
}
