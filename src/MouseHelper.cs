/*
 * Tests whether the mouse lies strictly inside a rect in GUI coordinates, after flipping the mouse
 * y against the main camera's pixel height.
 */
using UnityEngine;

public class MouseHelper : Base {
	
	public static bool IsMouseWithinWindow () {
		return IsMouseWithinRect(mainCamera.pixelRect);
	}
	
	public static bool IsMouseWithinRect (Rect testRect) {
		
		Vector2 mousePos = Input.mousePosition;
		mousePos.y = mainCamera.pixelHeight - mousePos.y;
		
		// Points on the edges count as outside.
		if (mousePos.x > testRect.x && mousePos.x < testRect.x + testRect.width) {
			
			if (mousePos.y > testRect.y && mousePos.y < testRect.y + testRect.height) {
				return true;
			}
		}
		
		return false;
	}
}
