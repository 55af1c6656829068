/// <summary>
/// Enum with None, Normal, Heavy, InGame and OnlyErrors, valued 0 to 4.
/// </summary>
public enum PathLog
{
	None,
	Normal,
	Heavy,
	InGame,
	OnlyErrors
}
