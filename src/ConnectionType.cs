/// <summary>
/// Enum with two members, Connection and ModifyNode, valued 0 and 1.
/// </summary>
public enum ConnectionType
{
	Connection,
	ModifyNode
}
