/// <summary>
/// The call a remote session makes when its answer has come.
/// </summary>
public delegate void Callback();
