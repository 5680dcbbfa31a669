using UnityEngine;

/// <summary>
/// Holds the settings of one CharacterController or CapsuleCollider so it can be removed and
/// rebuilt later.
/// </summary>
public class CCSettingsClass {

	public static CCSettings GetNewCCSettings () {
		return new CCSettings();
	}
}

public class CCSettings {

	private bool isCharacterController = false;
	private bool isCapsuleCollider = false;
	private	Vector3 center = Vector3.zero;
	private	float radius = 0;
	private	float height = 0;
	private	int direction = 0;
	private float slopeLimit = 0;
	private float stepOffset = 0;
	private bool detectCollisions = false;
	
	/// <summary>
	/// Only one collider is stored and destroyed; a CharacterController wins over a CapsuleCollider
	/// if both exist.
	/// </summary>
	public void StoreSettings (GameObject thePlayer) {
	
		// get the current character controller settigns to re-add to the new bot
		CharacterController tempCC = thePlayer.GetComponent(typeof(CharacterController)) as CharacterController;	
		CapsuleCollider tempCap = thePlayer.GetComponent(typeof(CapsuleCollider)) as CapsuleCollider;
		
		if (tempCC != null) {
			
			isCharacterController = true;
			StoreSettings(tempCC);
			
			// destory the character controller on the bot
			Object.Destroy(tempCC);
			
		} else if (tempCap != null) {

			isCapsuleCollider = true;
			StoreSettings(tempCap);
			
			// destroy the capsule collider
			Object.Destroy(tempCap);
		}
	}
	
	/// <summary>
	/// Restores whichever kind was stored; if neither was found, nothing is added.
	/// </summary>
	public void RestoreSettings (GameObject thePlayer) {
		if (isCharacterController) {
			
			// add another character controller
			CharacterController newCC = thePlayer.AddComponent(typeof(CharacterController)) as CharacterController;	
		
			// and restore the settings as they were before the destruction
			RestoreSettings(newCC);
			
		} else if (isCapsuleCollider) {

			// add another capsule collider
			CapsuleCollider newCap = thePlayer.AddComponent(typeof(CapsuleCollider)) as CapsuleCollider;	
		
			// restore the settings as they were before the destruction
			RestoreSettings(newCap);
			
		}
	}
	
	/// <summary>
	/// Only centre, radius, height and direction are kept for a capsule; other collider properties
	/// take defaults on restore.
	/// </summary>
	private void StoreSettings (CapsuleCollider cc) {
		if (cc) {
		
			//Store the settings for later
			center = cc.center;
			radius = cc.radius;
			height = cc.height;
			direction = cc.direction;
		}	
	}
	
	private void RestoreSettings (CapsuleCollider cc) {
		if (cc != null) {
			
			//Set the new Capsule Collider to the exact same values as the old one
			cc.center = center;
			cc.radius = radius;
			cc.height = height;
			cc.direction = direction;
		}
	}
	
	/// <summary>
	/// Direction is not stored for a CharacterController.
	/// </summary>
	public void StoreSettings (CharacterController cc) {
		if (cc) {

			//Store the settings for later
			center = cc.center;
			radius = cc.radius;
			height = cc.height;
			slopeLimit = cc.slopeLimit;
			stepOffset = cc.stepOffset;
			detectCollisions = cc.detectCollisions;
			
			Debug.Log("Stored CharacterController Settings");
		}	
	}
	
	public void RestoreSettings (CharacterController cc) {
		if (cc != null) {
			//Set the new Character Controller to the exact same values as the old one
			cc.center = center;
			cc.radius = radius;
			cc.height = height;
			cc.slopeLimit = slopeLimit;
			cc.stepOffset = stepOffset;
			cc.detectCollisions = detectCollisions;
			
			Debug.Log("Restored CharacterController Settings");
		}
	}
}
