/*
 * Maps a Direction value to the matching Unity unit vector.
 */
using UnityEngine;

public class Enumerations {
	
	public static Vector3 GetVector3FromDirection (Direction theDirection) {
		
		switch(theDirection) {
			
		case Direction.Up:
			return Vector3.up;
		case Direction.Down:
			return Vector3.down;
		case Direction.Left:
			return Vector3.left;
		case Direction.Right:
			return Vector3.right;
		case Direction.Forward:
			return Vector3.forward;
		case Direction.Backward:
			return Vector3.back;
			
		}
		
		// Any value with no case above yields the zero vector.
		return Vector3.zero;
	}
}
