/// <summary>
/// Single rotation axis, with NAN as the zero, unset value.
/// </summary>
public enum RotationAxis
{
	NAN, X, Y, Z
}
