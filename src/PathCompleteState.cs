/// <summary>
/// Enum with NotCalculated, Error, Complete and Partial, valued 0 to 3.
/// </summary>
public enum PathCompleteState
{
	NotCalculated,
	Error,
	Complete,
	Partial
}
