using UnityEngine;

/// <summary>
/// Mouse look: Mouse X turns the object about up, Mouse Y about right (moving the mouse up looks
/// up).
/// </summary>
public class NewMouseLook : MonoBehaviour {
	
	private float rotationX;
	private float rotationY;
	
	void Start () {
		rotationX = transform.localEulerAngles.y;
		rotationY = -transform.localEulerAngles.x;
	}
	
	void Update () {
		rotationX += Input.GetAxis("Mouse X");
		rotationY += Input.GetAxis("Mouse Y");
		transform.localEulerAngles = new Vector3(-rotationY, rotationX, 0);
	}
}
