using UnityEngine;

public class Texture2DHelper {
	
	/// <summary>
	/// A new 1x1 black texture.
	/// </summary>
	public static Texture2D GetBlackImage () {
		Texture2D blackImage = new Texture2D(1, 1);
		blackImage.SetPixel(0, 0, Color.black);
		return blackImage;
	}
}
