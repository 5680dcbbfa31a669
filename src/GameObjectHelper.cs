/*
 * Helpers that walk a GameObject's transform hierarchy, and that build an inside-out sphere for a
 * sky-box by flipping its mesh normals and triangle winding.
 */
using UnityEngine;

public class GameObjectHelper : MonoBehaviour {
	
	public static GameObject FindWithTagInChildren (GameObject theGO, string tag) {
		
		// The array includes theGO's own transform, so theGO itself can match; the first match
		// found is returned.
		Component[] allTransforms = theGO.GetComponentsInChildren(typeof(Transform));
		
		foreach(Transform curTransform in allTransforms) {
			
			if (curTransform.tag == tag) {
				return curTransform.gameObject;
			}
		}
		
		return null;
	}
	
	public static void SetAllChildrenToLayer (GameObject theGO, string layerName) {
		
		Component[] allTransforms = theGO.GetComponentsInChildren(typeof(Transform));
		
		foreach(Transform curTransform in allTransforms) {
			
			curTransform.gameObject.layer = LayerMask.NameToLayer(layerName);
		}
	}
	
	public static GameObject CreateInvertedSphere () {
		
		// create primitive
		GameObject createdSphere = GameObject.CreatePrimitive(PrimitiveType.Sphere);
		
		// we don't need collision for sky-box.
		FlipNormals(createdSphere.GetComponent<MeshFilter>());
		// Destroy is deferred to the end of the frame, so the collider still exists when this
		// method returns.
		Destroy(createdSphere.GetComponent<Collider>());
		
		return createdSphere;
	}
	
	public static void FlipNormals (MeshFilter filter) {

		if (filter != null) {
			
			Mesh mesh = filter.mesh;

			// Flip normals
			Vector3[] normals = mesh.normals;
			// Negating each normal makes the lighting face inward.
			for (var i = 0; i < normals.Length; i++)
				normals[i] = -normals[i];
			mesh.normals = normals;
			
			// Iterate all submeshes
			for (var m = 0; m < mesh.subMeshCount; m++) {
				
				int[] triangles = mesh.GetTriangles(m);

				// Flip indices
				for (var i = 0; i < triangles.Length; i += 3) {
					
					// Swapping the first two indices of each triangle reverses its winding, so
					// back-face culling keeps the inner faces.
					var temp = triangles[i + 0];
					triangles[i + 0] = triangles[i + 1];
					triangles[i + 1] = temp;
				}
				
				mesh.SetTriangles(triangles, m);
			}
		}
	}
}
