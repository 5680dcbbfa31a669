/// <summary>
/// Six directions plus NAN, which is zero and so the default value.
/// </summary>
public enum Direction
{
	NAN, Up, Down, Left, Right, Forward, 
	Backward
}
