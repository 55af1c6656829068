/// <summary>
/// Delegate type for a callback with no parameters and no result.
/// </summary>
public delegate void OnVoidDelegate();
