/*
 * Sorts an ArrayList of Transforms in place by name, ignoring case, and returns the same list
 * object.
 */
using UnityEngine;
using System.Collections;

public class ArrayListHelper : MonoBehaviour {

	public static ArrayList SortTransforms (ArrayList arrayList) {
		
		// sort the list
		for (int i = 0; i < arrayList.Count - 1; i++) {
			
			for (int j = i + 1; j < arrayList.Count; j++) {
				
				// Each element must be a Transform, or the cast throws.
				if (string.Compare(((Transform)arrayList[i]).name, ((Transform)arrayList[j]).name, true) > 0) {
					
					Transform temp = (Transform)arrayList[j];
					arrayList[j] = arrayList[i];
					arrayList[i] = temp;
				}	
			}
		}
		
		return arrayList;
	}
}
