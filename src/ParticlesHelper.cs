/*
 * Copies a ParticleAnimator's settings from one GameObject onto the ParticleAnimator of another.
 * Every setting is read into a local first, and only then is the source component destroyed (when
 * both objects are the same) and the destination component written.
 */
using UnityEngine;

public class ParticlesHelper : MonoBehaviour
{
	public static ParticleAnimator CopyParticleAnimator(GameObject source, GameObject destination)
	{
		ParticleAnimator sourceParticleAnim = source.GetComponent(typeof(ParticleAnimator)) as ParticleAnimator;
		// A source with no ParticleAnimator means nothing is copied.
		if (sourceParticleAnim == null)
			return null;
		
		ParticleAnimator destParticleAnim;
		
		bool doesAnimateColor = sourceParticleAnim.doesAnimateColor;
		Vector3 worldRotationAxis = sourceParticleAnim.worldRotationAxis;
		Vector3 localRotationAxis = sourceParticleAnim.localRotationAxis;
		float sizeGrow = sourceParticleAnim.sizeGrow;
		Vector3 rndForce = sourceParticleAnim.rndForce;
		Vector3 force = sourceParticleAnim.force;
		float damping = sourceParticleAnim.damping;
		bool autodestruct = sourceParticleAnim.autodestruct;
		Color[] colorAnimation = sourceParticleAnim.colorAnimation;

		// The settings are already held in locals here, so destroying the source component does
		// not lose them.
		if (source == destination)
			Destroy(sourceParticleAnim);
		
		// The destination must already carry a ParticleAnimator; this method only fetches it and
		// never adds one.
		destParticleAnim = destination.GetComponent(typeof(ParticleAnimator)) as ParticleAnimator;
		destParticleAnim.doesAnimateColor = doesAnimateColor;
		destParticleAnim.worldRotationAxis = worldRotationAxis;
		destParticleAnim.localRotationAxis = localRotationAxis;
		destParticleAnim.sizeGrow = sizeGrow;
		destParticleAnim.rndForce = rndForce;
		destParticleAnim.force = force;
		destParticleAnim.damping = damping;
		destParticleAnim.autodestruct = autodestruct;
		destParticleAnim.colorAnimation = colorAnimation;

		return null;
	}
}
