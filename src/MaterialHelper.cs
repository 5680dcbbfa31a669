/*
 * Static helpers read and write a material's colour and texture slots by name. Each access first
 * asks the matching Has...Property check, which answers false for a null material or a missing
 * property. When the check fails, the getters return a fallback (null, or the -1 colour) and the
 * setter does nothing.
 */
using UnityEngine;

public class MaterialHelper {
	
	public MaterialHelper () {
		
	}
	
	public static Color GetMainColor (Material mat) {
		if (HasMainColorProperty(mat)) {
			
			return mat.GetColor("_Color");
			
		} else {
			// A colour of -1 in every channel means the material has no _Color property.
			return new Color(-1, -1, -1, -1);
		}
	}
	
	public static Texture2D GetMainTexture (Material mat) {
		if (HasMainTextureProperty(mat)) {
			
			// A texture that is not a Texture2D comes back as null.
			return mat.GetTexture("_MainTex") as Texture2D;
		} else {
			
			return null;
		}
	}
	
	/// <summary>
	/// When the check fails the new texture is dropped silently, so the caller gets no sign that
	/// nothing changed.
	/// </summary>
	public static void SetMainTexture (Material mat, Texture2D newTexture) {
		if (HasMainTextureProperty(mat)) {
			
			mat.SetTexture("_MainTex", newTexture);
		}
	}
	
	/// <summary>
	/// A null result here covers both a missing _BumpMap and a bump map that is not a Texture2D.
	/// </summary>
	public static Texture2D GetBumpMapTexture (Material mat) {
		if (HasBumpMapProperty(mat)) {
			
			return mat.GetTexture("_BumpMap") as Texture2D;
		} else {
			
			return null;
		}
	}
	
	public static Texture2D GetLightmapTexture (Material mat) {
		if (HasLightMapProperty(mat)) {
			
			return mat.GetTexture("_LightMap") as Texture2D;
		} else {
			
			return null;
		}
	}
	
	/// <summary>
	/// A null material returns false here without being dereferenced.
	/// </summary>
	public static bool HasMainColorProperty (Material mat) {
		if (mat != null) {
		
			return mat.HasProperty("_Color");
		} else {
			
			return false;
		}		
	}
	
	public static bool HasMainTextureProperty (Material mat) {
		if (mat != null) {
		
			return mat.HasProperty("_MainTex");
		} else {
			
			return false;
		}		
	}
	
	public static bool HasBumpMapProperty (Material mat) {
		if (mat != null) {
		
			return mat.HasProperty("_BumpMap");
		} else {
			
			return false;
		}		
	}
	
	public static bool HasLightMapProperty (Material mat) {
		if (mat != null) {
		
			return mat.HasProperty("_LightMap");
		} else {
			
			return false;
		}		
	}
}
