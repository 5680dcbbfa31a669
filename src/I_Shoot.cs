/// <summary>
/// Contract for anything that can fire through a single parameterless Shoot call.
/// </summary>
public interface I_Shoot
{
	// Methods
	void Shoot();
}
