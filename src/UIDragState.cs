/// <summary>
/// Normal is zero and so is the default state.
/// </summary>
public enum UIDragState {
  /// <summary>
  /// 什么也没做
  /// </summary>
  Normal,

  DragBegin,

  Slide,

  DragIn,
  NotDrag,
  Focus

}
