/// <summary>
/// Names the two layout directions a control can take, horizontal or vertical.
/// </summary>
public enum dfControlOrientation
{
	Horizontal = 0,
	Vertical = 1
} // dfControlOrientation
