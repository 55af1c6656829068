/// <summary>
/// Negative values name automatic modes, None is 0, and One to Eight equal their counts.
/// </summary>
public enum ThreadCount
{
	AutomaticLowLoad = -1,
	AutomaticHighLoad = -2,
	None = 0,
	One = 1,
	Two,
	Three,
	Four,
	Five,
	Six,
	Seven,
	Eight
}
