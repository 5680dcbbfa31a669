using UnityEngine;

/// <summary>
/// Copies the rotation of another transform each frame after the view has turned, and leaves its
/// own position alone.
/// </summary>
public class MatchRotation : MonoBehaviour {
	
	public Transform matchThisTFM;
	
	void LateUpdate () {
		transform.rotation = matchThisTFM.rotation;
	}
}
