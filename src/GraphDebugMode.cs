/// <summary>
/// Enum of seven members, Areas through Tags, valued 0 to 6.
/// </summary>
public enum GraphDebugMode
{
	Areas,
	G,
	H,
	F,
	Penalty,
	Connections,
	Tags
}
