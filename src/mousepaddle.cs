/*
 * Slides the paddle along x from the Horizontal axis, clamped to plus or minus 14, and angles
 * bodies leaving it by offset.
 */
using UnityEngine;

public class mousepaddle : MonoBehaviour {

	//param
	public float xmoveSpeed = 15f;

	void Update () 
	{	
		float xAxisValue = Input.GetAxis("Horizontal") * Time.deltaTime * xmoveSpeed;
		
		transform.position +=new Vector3(xAxisValue,0f,0);
		
		float xPaddlePosMax = 14f;
		
		if (transform.position.x <= -xPaddlePosMax || transform.position.x >= xPaddlePosMax)
		{
			float xPos = Mathf.Clamp(transform.position.x, -xPaddlePosMax, xPaddlePosMax);
			
			transform.position = new Vector3 (xPos, transform.position.y, transform.position.z);
		}
			
	}
	
	
	void OnCollisionExit(Collision collisionInfo)
	{
		Rigidbody collision = collisionInfo.rigidbody;
		
		// A body whose centre is 2 units right of the paddle's when contact ends gains 1 in x
		// velocity; 2 units left loses 1.
		float xDeltaPos = collision.position.x - transform.position.x;
        collision.velocity = new Vector3(collision.velocity.x + (xDeltaPos * 0.5f), collision.velocity.y , collision.velocity.z);
	}
	
}
