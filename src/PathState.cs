/// <summary>
/// Enum with Created, PathQueue, Processing, ReturnQueue and Returned, valued 0 to 4.
/// </summary>
public enum PathState
{
	Created,
	PathQueue,
	Processing,
	ReturnQueue,
	Returned
}
