/// <summary>
/// Axis sets for mouse rotation: three axis pairs, then three single axes.
/// </summary>
public enum MouseRotationAxes
{
	XAndY, XAndZ, YAndZ, X, Y, 
	Z
}
