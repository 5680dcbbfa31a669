using UnityEngine;

/// <summary>
/// Rotation is frozen so collisions cannot tip the body; movement comes only from the forces
/// applied in FixedUpdate.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
public class FPSWalker : Base {

	public float speed = 10.0f;
	public float maxVelocityChange = 10.0f;
	public bool canJump = true;
	public float jumpHeight = 2.0f;
	
	private bool grounded = false;
	
	public override void NewAwake () {
		GetComponent<Rigidbody>().freezeRotation = true;
		// Built-in gravity is off because FixedUpdate adds gravity itself every step, grounded or
		// not.
		GetComponent<Rigidbody>().useGravity = false;
		FPSWalkerAwake();
	}
	
	public virtual void FPSWalkerAwake () {
		// stub for derived class
	}
	
	void FixedUpdate () {
		if (grounded) {
			// Calculate how fast we should be moving
			float inputX = Input.GetAxis("Horizontal");
			float inputY = Input.GetAxis("Vertical");
			Vector3 targetVelocity = new Vector3(inputX, 0, inputY);
			targetVelocity = transform.TransformDirection(targetVelocity);
			targetVelocity *= speed;

			// Apply a force that attempts to reach our target velocity
			Vector3 velocity = GetComponent<Rigidbody>().velocity;
			// The clamp limits the change per physics step on x and z, so with maxVelocityChange 10 a
			// target of 25 from rest is reached over several steps; vertical speed is left to gravity.
			Vector3 velocityChange = targetVelocity - velocity;
			velocityChange.x = Mathf.Clamp(velocityChange.x, -maxVelocityChange, maxVelocityChange);
			velocityChange.y = 0;
			velocityChange.z = Mathf.Clamp(velocityChange.z, -maxVelocityChange, maxVelocityChange);
			GetComponent<Rigidbody>().AddForce(velocityChange, ForceMode.VelocityChange);
			
			// Jump
			if (canJump && Input.GetButton("Jump")) {
				// This adds the speed that rises jumpHeight against gravity, so jumpHeight 2 gives a
				// 2 m apex.
				GetComponent<Rigidbody>().velocity += CalculateJumpVerticalSpeed();
			}
		}
		
		// We apply gravity manually for more tuning control
		GetComponent<Rigidbody>().AddForce(Physics.gravity * GetComponent<Rigidbody>().mass);
		
		// Grounded is cleared before the raycast, so input and jumping only act on the step after
		// a hit below.
		grounded = false;
		HandleGrounded();
	}
	
	void HandleGrounded () {
		RaycastHit hit;
		// The ray is 1 unit long from the pivot, so the body's pivot must sit within 1 unit of the
		// floor to count as grounded.
		if (Physics.Raycast(thisTFM.position, thisTFM.up * -1, out hit, 1f)) {
			grounded = true;
			// Parenting the player to whatever is below lets it ride moving platforms; leaving the
			// ground unparents it.
			mainPlayerTFM.parent = hit.transform;
		} else {
			mainPlayerTFM.parent = null;
		}
	}
	
	Vector3 CalculateJumpVerticalSpeed () {
		// From the jump height and gravity we deduce the upwards speed 
		// for the character to reach at the apex.
		return -Physics.gravity.normalized * Mathf.Sqrt(2 * jumpHeight * Physics.gravity.magnitude);
	}
	

}
