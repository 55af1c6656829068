/// <summary>
/// Enum with UnityThread, SeparateThread and SeparateAndUnityInit, valued 0 to 2.
/// </summary>
public enum GraphUpdateThreading
{
	UnityThread,
	SeparateThread,
	SeparateAndUnityInit
}
