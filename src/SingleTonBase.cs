/*
 * A base class for MonoBehaviour singletons of type T. Instance returns the registered object, and
 * when none exists it creates a GameObject named after T with a T component on it. Awake makes the
 * newest instance win by destroying any earlier instance's GameObject. OnDestroy clears the slot
 * only if it still points to this object.
 */
using UnityEngine;
/// <summary>
/// 单例基类，继承自mono
/// </summary>
public abstract class SingleTonBase<T> : MonoBehaviour where T : MonoBehaviour
    {
        protected static T _instance;

        /// <summary>
        /// 获取单例
        /// </summary>
        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    GameObject tempGo = new GameObject(typeof(T).Name);
                    // AddComponent runs Awake, which also registers the new component.
                    _instance = tempGo.AddComponent<T>();
                }
            return _instance;
            }
        }
        protected virtual void Awake()
        {
            if (_instance != null &&
                _instance != this)
            {
                DestroyImmediate(_instance.gameObject);
            }

            _instance = this as T;
            gameObject.name = typeof(T).Name;
        }
        protected virtual void OnDestroy()
        {
            if (_instance == this)
            {
                _instance = null;
            }
        }

        /// <summary>
        /// 销毁本身实例
        /// </summary>
        public void DestroySelf()
        {
            if (_instance != null)
            {
                DestroyImmediate(_instance.gameObject);
                _instance = null;
            }
        }
    }
