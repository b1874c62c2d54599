/*
 * Base component holding the serialized layout settings for extended scroll lists: the ScrollRect,
 * arrangement direction, padding, row constraint, cell size, spacing and item prefab, all
 * protected so subclasses can read them.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace CatchFish {
  public class ScrollExtendBase : MonoBehaviour { 
    
    [SerializeField] protected ScrollRect scrollRect;
    [SerializeField] protected Arrangement arrangement;
    [SerializeField] protected MyPadding padding;
    [SerializeField] protected Constraint constraint;
    [SerializeField] protected Vector2 cellSize = Vector2.zero;
    [SerializeField] protected Vector2 spacing = Vector2.zero;
    [SerializeField] protected GameObject ItemPrefab;
    /// <summary>
    /// Not serialized, so it stays null until code assigns it.
    /// </summary>
    protected RectTransform content;


    
      //布局方向
    protected enum Arrangement {
      Horizontal,   //横行
      TopToBottom,   //竖行:从上往下
      BottomToTop,   //竖行:从下往上
    }

      //约束
    protected enum Constraint {
      Flexible,     //自由
      /// <summary>
      /// Sets a fixed number of rows instead of letting the row count follow the content size.
      /// </summary>
      FixedRowCount,     //约束行数
    }

      
    //padding
    [System.Serializable] protected class MyPadding {
      public float left;
      public float right;
      public float top;
      public float bottom;
    }


  }
}
