/// <summary>
/// A call that a worker thread hands to the window's thread.
/// </summary>
public delegate void UiCallback();
