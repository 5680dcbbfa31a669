/*
 * Static IMGUI helpers that measure strings with GUIStyle.CalcSize and place labels, buttons and
 * rects relative to a bounding rect, by default the main camera's pixel rect held in the static
 * Base.mainCamera. Most overloads fill in the default skin style, a zero offset or that camera
 * rect and forward to one full-parameter version that does the work. GUI coordinates grow downward
 * while Input.mousePosition grows upward, so the mouse-based methods flip y against the screen or
 * camera height. The GUI calls must run inside OnGUI, and mainCamera must be set before any
 * overload that defaults to it is used.
 */
using UnityEngine;

public class GUIHelper : Base {
	/// <summary>
	/// Next window ID to hand out, shared by every caller through the static field.
	/// </summary>
	static int prevWindowID = 0;
	
	/// <summary>
	/// Press-tracking state for DelayedRepeatButton; being static, it is shared by every such
	/// button, and delayFrameCount sets how many frames a held button waits after its first press
	/// before it repeats.
	/// </summary>
	public static int firstDownFrame;
	public static int prevDownFrame;
	public static int delayFrameCount = 3;
	public static int waitUntilFrame;
	
	public static int GetNewWindowID () {
		// Post-increment returns the current value before raising it, so the first ID is 0, then
		// 1, and so on.
		return prevWindowID++;
	}
	
	public static Vector2 GetTextSize (string str) {
		return GetTextSize(str, GUI.skin.label);
	}
	
	/// <summary>
	/// CalcSize includes the style's padding, so the same string can measure differently with
	/// another style.
	/// </summary>
	public static Vector2 GetTextSize (string str, GUIStyle guiStyle) {
		
		return guiStyle.CalcSize(new GUIContent(str));
	}
	
	public static Rect GetTextRect (string str) {
		return GetTextRect(str, GUI.skin.label);
	}
	
	public static Rect GetTextRect (string str, GUIStyle guiStyle) {
		
		Vector2 textSize = guiStyle.CalcSize(new GUIContent(str));
		return new Rect(0, 0, textSize.x, textSize.y);
	}
	
	public static float GetTextWidth (string str) {
		return GetTextWidth(str, GUI.skin.label);
	}
	
	public static float GetTextWidth (string str, GUIStyle guiStyle) {
		
		return GetTextSize(str, guiStyle).x;
	}
	
	public static float GetTextHeight (string str) {
		return GetTextHeight(str, GUI.skin.label);
	}
	
	public static float GetTextHeight (string str, GUIStyle guiStyle) {

		return GetTextSize(str, guiStyle).y;
	}
	
	public static Vector2 GetButtonSize (string str) {
		return GetButtonSize(str, GUI.skin.button);
	}
	
	public static Vector2 GetButtonSize (string str, GUIStyle guiStyle) {
		
		return guiStyle.CalcSize(new GUIContent(str));
	}
	
	public static Rect GetButtonRect (string str) {
		return GetButtonRect(str, GUI.skin.button);
	}
	
	public static Rect GetButtonRect (string str, GUIStyle guiStyle) {
		
		Vector2 textSize = guiStyle.CalcSize(new GUIContent(str));
		return new Rect(0, 0, textSize.x, textSize.y);
	}
	
	public static float GetButtonWidth (string str) {
		return GetButtonWidth(str, GUI.skin.button);
	}
	
	public static float GetButtonWidth (string str, GUIStyle guiStyle) {
		
		return GetButtonSize(str, guiStyle).x;
	}
	
	public static float GetButtonHeight (string str) {
		return GetButtonHeight(str, GUI.skin.button);
	}
	
	public static float GetButtonHeight (string str, GUIStyle guiStyle) {

		return GetButtonSize(str, guiStyle).y;
	}
	
	public static void DrawMouseCenteredTexture(Texture2D tex) {
		DrawMouseCenteredTexture(tex, Vector2.zero);
    }
	
	public static void DrawMouseCenteredTexture(Texture2D tex, Vector2 offset) {

        // These are integer halves, so a 33-pixel-wide texture is shifted by 16.
        Rect rect = new Rect(0, 0, tex.width, tex.height);
        int centerX = tex.width / 2;
        int centerY = tex.height / 2;
		
        // Use the GUI.Label rather than GUI.DrawRect to enable transparent images.
        rect.x = (Input.mousePosition.x) - centerX + offset.x;
        // Input.mousePosition counts y up from the bottom while GUI counts down from the top: on a
        // 600-pixel screen with mouse y 100, the texture centre lands at GUI y 500.
        rect.y = (Screen.height - Input.mousePosition.y) - centerY + offset.y;	
        GUI.Label(rect, tex);
    }
	
    public static void DrawCenteredLabel (string text) {
    	// Defaults to the main camera's pixel rect, so mainCamera must already be set.
    	DrawCenteredLabel(text, Vector2.zero, GUI.skin.GetStyle("label"), mainCamera.pixelRect);
	}
	
	public static void DrawCenteredLabel (string text, Rect drawWithinRect) {
		DrawCenteredLabel(text, Vector2.zero, GUI.skin.GetStyle("label"), drawWithinRect);
	}
	
	public static void DrawCenteredLabel (string text, GUIStyle guiStyle) {
		DrawCenteredLabel(text, Vector2.zero, guiStyle, mainCamera.pixelRect);
	}
	
    public static void DrawCenteredLabel (string text, Vector2 offset) {
    	DrawCenteredLabel(text, offset, GUI.skin.GetStyle("label"), mainCamera.pixelRect);
    }

    public static void DrawCenteredLabel (string text, Vector2 offset, Rect drawWithinRect) {
    	DrawCenteredLabel(text, offset, GUI.skin.GetStyle("label"), drawWithinRect);
    }

    public static void DrawCenteredLabel (string text, int xOffset, int yOffset) {
		DrawCenteredLabel(text, new Vector2(xOffset, yOffset), GUI.skin.GetStyle("label"), mainCamera.pixelRect);
	}
	
	public static void DrawCenteredLabel (string text, int xOffset, int yOffset, Rect drawWithinRect) {
		DrawCenteredLabel(text, new Vector2(xOffset, yOffset), GUI.skin.GetStyle("label"), drawWithinRect);
	}
	
	/// <summary>
	/// Only the width and height of drawWithinRect are used, so the label is centred as if that
	/// area started at 0,0: in an 800x600 area a 100x20 label gets x 350, y 290 before the offset
	/// is added.
	/// </summary>
	public static void DrawCenteredLabel (string text, Vector2 offset, GUIStyle guiStyle, Rect drawWithinRect) {
		Vector2 textSize = guiStyle.CalcSize(new GUIContent(text));
		float labelWidth = textSize.x;
		float halfWidth = labelWidth / 2;
		float labelHeight = textSize.y;
		float halfHeight = labelHeight / 2;
		
		Rect drawRect =  new Rect((drawWithinRect.width / 2) - halfWidth + offset.x, (drawWithinRect.height / 2) - halfHeight + offset.y, labelWidth, labelHeight);
		GUI.Label(drawRect, text, guiStyle);
	}
	
	public static void DrawTopCenteredLabel (string text) {
    	DrawTopCenteredLabel(text, Vector2.zero, GUI.skin.GetStyle("label"), mainCamera.pixelRect);
	}
	
	public static void DrawTopCenteredLabel (string text, Rect drawWithinRect) {
		DrawTopCenteredLabel(text, Vector2.zero, GUI.skin.GetStyle("label"), drawWithinRect);
	}
	
	public static void DrawTopCenteredLabel (string text, GUIStyle guiStyle) {
		DrawTopCenteredLabel(text, Vector2.zero, guiStyle, mainCamera.pixelRect);
	}
	
    public static void DrawTopCenteredLabel (string text, Vector2 offset) {
    	DrawTopCenteredLabel(text, offset, GUI.skin.GetStyle("label"), mainCamera.pixelRect);
    }

    public static void DrawTopCenteredLabel (string text, Vector2 offset, Rect drawWithinRect) {
    	DrawTopCenteredLabel(text, offset, GUI.skin.GetStyle("label"), drawWithinRect);
    }

    public static void DrawTopCenteredLabel (string text, Vector2 offset, GUIStyle guiStyle) {
		DrawTopCenteredLabel(text, offset, guiStyle, mainCamera.pixelRect);
	}
	
	public static void DrawTopCenteredLabel (string text, Vector2 offset, GUIStyle guiStyle, Rect drawWithinRect) {
		Vector2 textSize = guiStyle.CalcSize(new GUIContent(text));
		float labelWidth = textSize.x;
		float halfWidth = labelWidth / 2;
		float labelHeight = textSize.y;
		
		// Centred across the width as in DrawCenteredLabel, but y comes from offset.y alone, so
		// the label sits at the top edge.
		Rect drawRect =  new Rect((drawWithinRect.width / 2) - halfWidth + offset.x, offset.y, labelWidth, labelHeight);
		GUI.Label(drawRect, text, guiStyle);
	}

    public static bool DrawButtonAtBottomRight (string text) {
		return DrawButtonAtBottomRight(text, Vector2.zero, GUI.skin.GetStyle("button"), CameraRect());
    }
	
	public static bool DrawButtonAtBottomRight (GUIStyle guiStyle) {
		return DrawButtonAtBottomRight(string.Empty, Vector2.zero, guiStyle, CameraRect());
    }
	
	public static bool DrawButtonAtBottomRight (GUIStyle guiStyle, Rect sourceRect) {
		return DrawButtonAtBottomRight(string.Empty, Vector2.zero, guiStyle, sourceRect);
    }
	
	public static bool DrawButtonAtBottomRight (string text, Vector2 offset) {
		
		return DrawButtonAtBottomRight(text, offset, GUI.skin.GetStyle("button"), CameraRect());
    }
	
	public static bool DrawButtonAtBottomRight (string text, Vector2 offset, GUIStyle guiStyle, Rect sourceRect) {
		
		Vector2 textSize;
		// With empty text the size comes from the style's normal background texture, so an
		// image-only button is sized to its image; a null string takes the text branch.
		if (text == string.Empty) {
			
			textSize = guiStyle.CalcSize(new GUIContent(guiStyle.normal.background));
		} else {
			
			textSize = guiStyle.CalcSize(new GUIContent(text));
		}
		
		
		Rect buttonRect = new Rect(0, 0, textSize.x, textSize.y);
		// Moves the measured rect into the bottom-right corner of sourceRect, pulled inward by
		// offset.
		buttonRect = GetBottomRightRect(sourceRect, buttonRect, offset);

		return GUI.Button(buttonRect, text, guiStyle);
    }

    /// <summary>
    /// Fires on the first frame of a press, then, while held, every frame once delayFrameCount
    /// frames have passed. For a press on frame 100 it returns true on 100, sets waitUntilFrame to
    /// 103, returns false on 101 to 103 and true from 104 on.
    /// </summary>
    public static bool DelayedRepeatButton (Texture2D tex) {
        bool returnVal = false;

        if (GUILayout.RepeatButton(tex)) {
        
			// if this wasn't just pressed last frame then this is a repress
            if (prevDownFrame != Time.frameCount - 1) {
				firstDownFrame = Time.frameCount;
                waitUntilFrame = firstDownFrame + delayFrameCount;
                returnVal = true;
            } else if (Time.frameCount > waitUntilFrame) {
                returnVal = true;
            }

            // Recording the frame lets the next frame tell a held button from a fresh press; a gap
            // of one frame or more restarts the delay.
            prevDownFrame = Time.frameCount;
        }

        return returnVal;
    }
	
	public static Rect GetBottomRightRect (Rect sourceRect, Rect itemRect) {
		return GetBottomRightRect(sourceRect, itemRect, Vector2.zero);
	}
	
	public static Rect GetBottomRightRect (Rect sourceRect, Rect itemRect, Vector2 offset) {
		// Offset is measured inward from the right and bottom edges: source 800x600, item 100x30
		// and offset (10,10) give x 690, y 560. Only the size of sourceRect is used.
		return new Rect(sourceRect.width - (itemRect.width + offset.x), sourceRect.height - (itemRect.height + offset.y), itemRect.width, itemRect.height);
	}
	
	public static Rect CameraRect () {
		return new Rect(0, 0, mainCamera.pixelWidth, mainCamera.pixelHeight);
	}
	
	public static float FloatTextField (Rect drawRect, float currentValue, string controlID) {
		
		return FloatTextField (drawRect, currentValue, GUI.skin.textField, controlID);
	}
	
	public static float FloatTextField (Rect drawRect, float currentValue, GUIStyle guiStyle, string controlID) {
		
		float parsedValue;
		// The field always shows the value rounded to two decimals and takes the text only when it
		// parses, so typing 1.234 returns 1.234 but the next redraw shows 1.23, while text such as
		// a lone minus sign leaves the value unchanged.
		if (float.TryParse(GUI.TextField(drawRect, currentValue.ToString("F2"), guiStyle), out parsedValue)) {
			currentValue = parsedValue;
		}
		
		return currentValue;
	}

	/// <summary>
	/// Clamps against Camera.main rather than Base.mainCamera. Each axis moves one way at most: x
	/// 750 with width 100 on an 800-pixel screen becomes 700, while x -20 becomes 0.
	/// </summary>
	public static Rect KeepRectWithinWindow (Rect inRect) {
		
		// keep rect drawn within the drawn window

		// left side
		if (inRect.x < 0) {
			inRect.x = 0;

		// right side
		} else if (inRect.x > Camera.main.pixelWidth - inRect.width) {
			inRect.x = Camera.main.pixelWidth - inRect.width;
		}

		// top
		if (inRect.y < 0) {
			inRect.y = 0;

		// bottom
		} else if (inRect.y > Camera.main.pixelHeight - inRect.height) {
			inRect.y = Camera.main.pixelHeight - inRect.height;
		}
			
		return inRect;
	}
	
	public static Rect CenterRectOnScreen (Rect theRect) {
		
		// In a 1024x768 view a 200x100 rect moves to 412, 334 and keeps its size.
		theRect.x = mainCamera.pixelWidth/2 - theRect.width/2;
		theRect.y = mainCamera.pixelHeight/2 - theRect.height/2;
		
		return theRect;
	}
	
	public static Rect CenterRectOnMouse (Rect theRect) {
		
		theRect.x = Input.mousePosition.x - theRect.width/2;
		// The mouse y is flipped against the camera height, so the rect centre sits under the
		// cursor in GUI coordinates.
		theRect.y = mainCamera.pixelHeight - Input.mousePosition.y - theRect.height/2;
		
		return theRect;
	}
	
	public static Rect ScaleRectIntoRect (float xDimension, float yDimension) {
		return ScaleRectIntoRect(new Vector2(xDimension, yDimension), Camera.main.pixelRect);
	}
	
	public static Rect ScaleRectIntoRect (float xDimension, float yDimension, Rect fitToRect) {
		return ScaleRectIntoRect(new Vector2(xDimension, yDimension), fitToRect);
	}
	
	/// <summary>
	/// Returns the largest rect at the origin with the aspect of dimensions that fits inside
	/// fitToRect. For 4x3 into 1920x1080, rectRatio 1.33 is below fitRatio 1.78, so the height
	/// stays 1080 and the width becomes 1440; a wider shape keeps the width instead. Only the ratio
	/// of dimensions matters.
	/// </summary>
	private static Rect ScaleRectIntoRect (Vector2 dimensions, Rect fitToRect) {

		Rect scaledRect = new Rect(0, 0, fitToRect.width, fitToRect.height);
		
		float rectRatio = dimensions.x/dimensions.y;
		float fitRatio = fitToRect.width/fitToRect.height;
		
		if (rectRatio < fitRatio) {
			
			scaledRect.width = scaledRect.height * rectRatio;
		} else {
			
			scaledRect.height = scaledRect.width/rectRatio;
		}
		
		return scaledRect;
	}
	
	/// <summary>
	/// Lays out one label per string and returns selection as it came in.
	/// </summary>
	public static int ListBox (int selection, string[] list) {
		
		foreach(string curStr in list) {
			GUILayout.Label(curStr);
		}
		
		return selection;
	}
}
