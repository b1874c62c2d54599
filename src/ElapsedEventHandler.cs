/// <summary>
/// Callback signature that receives the Timer which has elapsed.
/// </summary>
public delegate void ElapsedEventHandler(Timer timer);
