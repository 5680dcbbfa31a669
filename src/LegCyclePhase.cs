/// <summary>
/// Phases of a leg cycle; Stance is zero and so the default.
/// </summary>
public enum LegCyclePhase
{
	Stance, Lift, Flight, Land
}
