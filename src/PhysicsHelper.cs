using UnityEngine;
using System.Collections;

/// <summary>
/// Methods to assist in using physics components/scripts
/// </summary>
public class PhysicsHelper : Base
{
	/// <summary>
	/// Ray casts made with this mask skip the "Ignore Raycast" layer.
	/// </summary>
	private static LayerMask ignoreRaycast = LayerMask.NameToLayer("Everything") & ~(1 << LayerMask.NameToLayer("Ignore Raycast"));

	public static Vector3 FindClosestVerticalPosition(Vector3 inPoint, Vector3 testAgainstPoint)
	{
		return FindClosestVerticalPosition(inPoint, testAgainstPoint, 0, ignoreRaycast);
	}

	/// <summary>
	/// Finds the closest vertical position to the inPoint relative to the testAgainstPoint (usually the player)
	/// Example: If in a room that has an upstairs, this method will find what point is closest ABOVE/BELOW the point
	/// Can be used when the player clicks around a room to determine floors to move to
	/// </summary>
	/// <returns>
	/// The closest vertical position.
	/// </returns>
	/// <param name='inPoint'>
	/// In point.
	/// </param>
	/// <param name='testAgainstPoint'>
	/// Test against point.
	/// </param>
	public static Vector3 FindClosestVerticalPosition(Vector3 inPoint, Vector3 testAgainstPoint, float useHigherWithinDistance, LayerMask castAgainstLayers)
	{
		float dist = 10000.0f;
		// Starts far above the point and walks down through every surface, collecting each hit.
		Vector3 newPoint = inPoint + new Vector3(0, 100000, 0);
		Vector3 returnPoint = inPoint;
		// Nudging each hit 0.01 below the surface lets the next cast leave the collider just
		// struck instead of hitting it again.
		Vector3 offsetToFirst = new Vector3(0, -0.01f, 0);
		ArrayList hits = new ArrayList();
		RaycastHit hit;

		while (Physics.Raycast(newPoint, Vector3.down, out hit, Mathf.Infinity, castAgainstLayers))
		{
			newPoint = hit.point + offsetToFirst;
			hits.Add(newPoint);
		}

		// With no hits the input point is returned unchanged.
		if (hits.Count == 1)
			return (Vector3)hits[0];

		// Checked from the lowest hit up, so that a floor stacked above the current choice can win.
		hits.Reverse();

		foreach (Vector3 point in hits)
		{
			// A hit above the current choice and closer in height than useHigherWithinDistance is
			// preferred, e.g. with 2 a floor 1.5 higher wins even if farther from
			// testAgainstPoint; 0 turns this off. Its distance is kept, so later floors are compared
			// against the floor chosen.
			if (useHigherWithinDistance != 0 && Mathf.Abs(point.y - returnPoint.y) < useHigherWithinDistance && point.y > returnPoint.y)
			{
				dist = Vector3.Distance(point, testAgainstPoint);
				returnPoint = point;
			}
			else
			{
				float pointDist = Vector3.Distance(point, testAgainstPoint);
				if (pointDist < dist)
				{
					dist = pointDist;
					returnPoint = point;
				}
			}
		}

		return returnPoint;
	}

	public static Vector3 FindVerticalPositionBelowPoint(Vector3 inPoint)
	{
		return FindVerticalPositionBelowPoint(inPoint, ignoreRaycast);
	}

	/// <summary>
	/// Finds the vertical position below the given input point
	/// </summary>
	/// <returns>
	/// The vertical position below point.
	/// </returns>
	/// <param name='inPoint'>
	/// In point.
	/// </param>
	public static Vector3 FindVerticalPositionBelowPoint(Vector3 inPoint, LayerMask castAgainstLayers)
	{
		RaycastHit hit;
		if (Physics.Raycast(inPoint, Vector3.down, out hit, Mathf.Infinity, castAgainstLayers))
		{
			// Trigger colliders are skipped by restarting 0.1 below their hit; any solid hit ends
			// the search.
			if (hit.collider.isTrigger)
				return FindVerticalPositionBelowPoint(hit.point + new Vector3(0, -0.1f, 0), castAgainstLayers);

			return hit.point;
		}

		// With nothing below, the input point comes back unchanged.
		return inPoint;
	}

	public static RaycastHit CastRayFromCamera()
	{
		return CastRayFromCamera(Input.mousePosition, ignoreRaycast);
	}

	public static RaycastHit CastRayFromCamera(Vector3 inputPosition)
	{
		return CastRayFromCamera(inputPosition, ignoreRaycast);
	}

	/// <summary>
	/// Casts the given ray.
	/// </summary>
	/// <returns> RaycastHit </returns>
	/// <param name='inputPosition'> The position on the screen in pixels. </param>
	public static RaycastHit CastRayFromCamera(Vector3 inputPosition, LayerMask mask)
	{
		Ray cameraRay = mainCamera.ScreenPointToRay(inputPosition);
		Debug.DrawRay(cameraRay.origin, cameraRay.direction * 25, Color.blue);
		RaycastHit hit;
		// The return value is ignored; on a miss the hit's collider is null, which callers must
		// check.
		Physics.Raycast(cameraRay.origin, cameraRay.direction, out hit, Mathf.Infinity, mask);

		return hit;
	}

	private static void IgnoreAllCollisionsInChildren(GameObject gameObject)
	{
		Collider[] colliders = gameObject.GetComponentsInChildren(typeof(Collider)) as Collider[];
		// Each pair of child colliders is visited once, so no collider is told to ignore itself.
		for (int i = 0; i < colliders.Length - 1; i++)
		{
			for (int j = i + 1; j < colliders.Length; j++)
			{
				Physics.IgnoreCollision(colliders[i], colliders[j]);
			}
		}
	}

	/*! 
	 * \brief Returns the velocity in object space 
	 **/
	public static Vector3 GetLocalVelocity(Rigidbody rb)
	{
		Vector3 localVelocity = Vector3.zero;

		if (rb != null)
		{
			//Object space
			Transform objTransform = rb.transform;

			//get velocity and convert it to object space
			Vector3 worldVelocity = rb.velocity;
			// Each world component adds its share along right, up and forward, so the result is the
			// velocity projected on the object's axes, e.g. velocity (1,0,0) on an object turned 90
			// degrees about Y gives (0,0,1).
			float d = worldVelocity.x;

			localVelocity = new Vector3(objTransform.right.x * d, objTransform.up.x * d, objTransform.forward.x * d);
			d = worldVelocity.y;
			localVelocity = localVelocity + new Vector3(objTransform.right.y * d, objTransform.up.y * d, objTransform.forward.y * d);
			d = worldVelocity.z;
			localVelocity = localVelocity + new Vector3(objTransform.right.z * d, objTransform.up.z * d, objTransform.forward.z * d);
		}

		return localVelocity;
	}

	/*! 
	 * \brief Sets the velocity using object space 
	 **/
	public static void SetLocalVelocity(Rigidbody rb, Vector3 localVelocity)
	{
		// A null body is ignored; the local x, y and z scale right, up and forward to build the
		// world velocity.
		if (rb != null)
		{
			//Object space
			Transform objTransform = rb.transform;

			Vector3 worldVelocity;
			
			//convert from object space to world
			float d = localVelocity.x;
			worldVelocity = new Vector3(objTransform.right.x * d, objTransform.right.y * d, objTransform.right.z * d);

			d = localVelocity.y;
			worldVelocity = worldVelocity + new Vector3(objTransform.up.x * d, objTransform.up.y * d, objTransform.up.z * d);

			d = localVelocity.z;
			worldVelocity = worldVelocity + new Vector3(objTransform.forward.x * d, objTransform.forward.y * d, objTransform.forward.z * d);

			rb.velocity = worldVelocity;
		}
	}

}
