using UnityEngine;

public class MathHelper : MonoBehaviour {
	
	public static float standardUpdateInterval = 1/30f; // update at 30hz
	
	/// <summary>
	/// The cosine ease goes from 0 at lowVal to 1 at highVal, with 0.5 at the midpoint.
	/// </summary>
	public static float GetSmoothRangePercentage (float lowVal, float highVal, float curVal) {
		
		// return 100% percentage if above high val
		if (curVal > highVal) {
			
			return 1;
			
		// return 0% percentage if below low val
		} else if (curVal < lowVal) {
			
			return 0;
		}
		
		// get percentage of this value
		float returnValue = (highVal - curVal)/(highVal - lowVal);
		
		// get smooth cosine based value
		returnValue = (Mathf.Cos(Mathf.PI * returnValue)/2) + .5f;
	
		return returnValue;
	}
	
	public static float GetRangePercentage (float lowVal, float highVal, float curVal) {
		
		// return 100% percentage if above high val
		if (curVal > highVal) {
			
			return 1;
			
		// return 0% percentage if below low val
		} else if (curVal < lowVal) {
			
			return 0;
		}
		
		// get percentage of this value
		return 1 - ((highVal - curVal)/(highVal - lowVal));
	}
	
	/// <summary>
	/// Only upper-case hex digits are read; anything else, including lower case, gives -1.
	/// </summary>
	public static int ReadHexCharValue (char hex) {
		
		if (hex == '0') {
			return 0;
		} else if (hex == '1') {
			return 1;
		} else if (hex == '2') {
			return 2;
		} else if (hex == '3') {
			return 3;
		} else if (hex == '4') {
			return 4;
		} else if (hex == '5') {
			return 5;
		} else if (hex == '6') {
			return 6;
		} else if (hex == '7') {
			return 7;
		} else if (hex == '8') {
			return 8;
		} else if (hex == '9') {
			return 9;
		} else if (hex == 'A') {
			return 10;
		} else if (hex == 'B') {
			return 11;
		} else if (hex == 'C') {
			return 12;
		} else if (hex == 'D') {
			return 13;
		} else if (hex == 'E') {
			return 14;
		} else if (hex == 'F') {
			return 15;
		}
		
		return -1;
	}
	
	public static Color ReadHexColor (string colorString) {
		
		Color retColor = new Color();
		
		// The string needs at least six characters, read as pairs for red, green and blue; each
		// pair is scaled from 0 to 255 down to 0 to 1.
		retColor.r = ReadHexCharValue(colorString[0]) * 16 + ReadHexCharValue(colorString[1]);
		retColor.g = ReadHexCharValue(colorString[2]) * 16 + ReadHexCharValue(colorString[3]);
		retColor.b = ReadHexCharValue(colorString[4]) * 16 + ReadHexCharValue(colorString[5]);
		retColor.r /= 255;
		retColor.g /= 255;
		retColor.b /= 255;
		// Alpha is always set to 0.
		retColor.a = 0;
		
		return retColor;
	}
	
	private int GetWeightedRandomValue (int[] weightedIndexes, int maxValue, int weightedMaxVal) {
		
		// A roll below 1 out of weightedMaxVal picks one of the weighted indexes; otherwise it
		// draws until it gets an index from 0 to maxValue - 1 that is not weighted.
		int randValue = (int)(Random.value*weightedMaxVal);
		int returnVal = -1;
		bool isPulled = false;
		
		// check if the value was weighted
		if (randValue < 1) {
			
			int weightedPull = (int)(Random.value*weightedIndexes.Length);
			// a value of exactly 1 would pull one past the end
			if (weightedPull == weightedIndexes.Length) weightedPull = 0;
			returnVal = weightedIndexes[weightedPull];
			isPulled = true;
		}
		
		while (!isPulled) {
			
			bool foundMatch = true;
			returnVal = (int)Mathf.Floor(Random.value*maxValue);
			
			// if we hit the max value this is a no-no
			if (returnVal == maxValue) {
				
				// so just make it zero
				returnVal = 0;
			}
			
			// check to make sure this value isn't a weighted index (we handled those seperately.)
			for (int i = 0; i < weightedIndexes.Length; i++) {
				
				if (returnVal == weightedIndexes[i]) {
					
					// we found a match we can't pull it
					foundMatch = false;
				}
			}
			
			// we didn't find a match we can pull this val
			if (foundMatch) {
				
				isPulled = true;
			}
		}
		
		return returnVal;
	}
}
