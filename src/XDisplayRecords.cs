/*
 * Builds a text of saved per-level values when the object starts. Start reads a time string and a
 * moves string for each of 18 levels from PlayerPrefs, and puts a default in place of any empty
 * one. It then joins everything into one string, using a placeholder token for line breaks. After
 * the token is swapped for real newlines, the result goes to the Text component on the same
 * GameObject. Nothing is stored on the object and Update does no work, so values saved while this
 * object is active only show up when Start runs again, for example after the scene reloads.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Builds the credits text once at Start from saved per-level records and writes it to the Text
/// component on this object.
/// </summary>
public class XDisplayRecords : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Keys follow "XL<n>RTime" and "XL<n>RMoves" for levels 1 to 18 and are read as strings. A
		// missing key gives an empty string and falls back to "00:00" or "0", so an unplayed level
		// 3 shows "TIME 00:00" and "MOVES 0".
		string level1Time;
		// The value is shown unparsed. Nothing checks that a time looks like minutes and seconds
		// or that moves is a number, so a saved "1:5" or "abc" appears exactly as stored.
		level1Time = PlayerPrefs.GetString("XL1RTime");
		// Only an exactly empty value is replaced; any other stored text is shown as it is.
		if (level1Time == "") {level1Time = "00:00";}
		// Every level repeats this same pair of reads with the level number inside the key. Adding
		// a level needs a new pair here and a matching block in the string below. The key text
		// must also match the one the saving code uses, character for character, because a
		// mismatch just reads as missing and shows the defaults.
		string level1Moves; 
		level1Moves = PlayerPrefs.GetString("XL1RMoves");
		if (level1Moves == "") {level1Moves = "0";}
		string level2Time;
		level2Time = PlayerPrefs.GetString("XL2RTime");
		if (level2Time == "") {level2Time = "00:00";}
		string level2Moves; 
		level2Moves = PlayerPrefs.GetString("XL2RMoves");
		if (level2Moves == "") {level2Moves = "0";}
		string level3Time;
		level3Time = PlayerPrefs.GetString("XL3RTime");
		if (level3Time == "") {level3Time = "00:00";}
		string level3Moves; 
		level3Moves = PlayerPrefs.GetString("XL3RMoves");
		if (level3Moves == "") {level3Moves = "0";}
		string level4Time;
		level4Time = PlayerPrefs.GetString("XL4RTime");
		if (level4Time == "") {level4Time = "00:00";}
		string level4Moves; 
		level4Moves = PlayerPrefs.GetString("XL4RMoves");
		if (level4Moves == "") {level4Moves = "0";}
		string level5Time;
		level5Time = PlayerPrefs.GetString("XL5RTime");
		if (level5Time == "") {level5Time = "00:00";}
		string level5Moves; 
		level5Moves = PlayerPrefs.GetString("XL5RMoves");
		if (level5Moves == "") {level5Moves = "0";}
		// Time and moves fall back independently, so a level with only a time saved shows that
		// time next to MOVES 0.
		string level6Time;
		level6Time = PlayerPrefs.GetString("XL6RTime");
		if (level6Time == "") {level6Time = "00:00";}
		string level6Moves; 
		level6Moves = PlayerPrefs.GetString("XL6RMoves");
		if (level6Moves == "") {level6Moves = "0";}
		string level7Time;
		level7Time = PlayerPrefs.GetString("XL7RTime");
		if (level7Time == "") {level7Time = "00:00";}
		string level7Moves; 
		level7Moves = PlayerPrefs.GetString("XL7RMoves");
		if (level7Moves == "") {level7Moves = "0";}
		string level8Time;
		level8Time = PlayerPrefs.GetString("XL8RTime");
		if (level8Time == "") {level8Time = "00:00";}
		string level8Moves; 
		level8Moves = PlayerPrefs.GetString("XL8RMoves");
		if (level8Moves == "") {level8Moves = "0";}
		string level9Time;
		level9Time = PlayerPrefs.GetString("XL9RTime");
		if (level9Time == "") {level9Time = "00:00";}
		string level9Moves; 
		level9Moves = PlayerPrefs.GetString("XL9RMoves");
		if (level9Moves == "") {level9Moves = "0";}
		// From level 10 on, the number is written without padding, giving keys such as XL10RTime.
		// XL1RTime and XL10RTime are separate keys even though one is a prefix of the other.
		string level10Time;
		level10Time = PlayerPrefs.GetString("XL10RTime");
		if (level10Time == "") {level10Time = "00:00";}
		string level10Moves; 
		level10Moves = PlayerPrefs.GetString("XL10RMoves");
		if (level10Moves == "") {level10Moves = "0";}
		string level11Time;
		level11Time = PlayerPrefs.GetString("XL11RTime");
		if (level11Time == "") {level11Time = "00:00";}
		string level11Moves; 
		level11Moves = PlayerPrefs.GetString("XL11RMoves");
		if (level11Moves == "") {level11Moves = "0";}
		string level12Time;
		level12Time = PlayerPrefs.GetString("XL12RTime");
		if (level12Time == "") {level12Time = "00:00";}
		string level12Moves; 
		level12Moves = PlayerPrefs.GetString("XL12RMoves");
		if (level12Moves == "") {level12Moves = "0";}
		string level13Time;
		level13Time = PlayerPrefs.GetString("XL13RTime");
		if (level13Time == "") {level13Time = "00:00";}
		string level13Moves; 
		level13Moves = PlayerPrefs.GetString("XL13RMoves");
		if (level13Moves == "") {level13Moves = "0";}
		string level14Time;
		level14Time = PlayerPrefs.GetString("XL14RTime");
		if (level14Time == "") {level14Time = "00:00";}
		string level14Moves; 
		level14Moves = PlayerPrefs.GetString("XL14RMoves");
		if (level14Moves == "") {level14Moves = "0";}
		// A level with a stored moves value of "0" and a level with no moves key look the same
		// here, since both end up showing MOVES 0.
		string level15Time;
		level15Time = PlayerPrefs.GetString("XL15RTime");
		if (level15Time == "") {level15Time = "00:00";}
		string level15Moves; 
		level15Moves = PlayerPrefs.GetString("XL15RMoves");
		if (level15Moves == "") {level15Moves = "0";}
		string level16Time;
		level16Time = PlayerPrefs.GetString("XL16RTime");
		if (level16Time == "") {level16Time = "00:00";}
		string level16Moves; 
		level16Moves = PlayerPrefs.GetString("XL16RMoves");
		if (level16Moves == "") {level16Moves = "0";}
		string level17Time;
		level17Time = PlayerPrefs.GetString("XL17RTime");
		if (level17Time == "") {level17Time = "00:00";}
		string level17Moves; 
		level17Moves = PlayerPrefs.GetString("XL17RMoves");
		if (level17Moves == "") {level17Moves = "0";}
		// Level 18 is the last one read. A value saved under a higher level number has no read
		// here and no block in the text, so it never appears.
		string level18Time;
		level18Time = PlayerPrefs.GetString("XL18RTime");
		if (level18Time == "") {level18Time = "00:00";}
		string level18Moves; 
		level18Moves = PlayerPrefs.GetString("XL18RMoves");
		// All 36 reads finish before the text is built, so every value in the text comes from this
		// one pass through PlayerPrefs at Start.
		if (level18Moves == "") {level18Moves = "0";}

	

		// Line breaks are written as the token "NEWLINE" and swapped in afterwards. Level blocks
		// are separated by one blank line.
		string xText =
			"LEVEL 1"
				+ "NEWLINE"
				+ "TIME " +level1Time 
				+ "NEWLINE" 
				+ "MOVES " + level1Moves 
				+ "NEWLINE"
				+ "NEWLINE" 

				+ "LEVEL 2"
				+ "NEWLINE"
				+ "TIME " +level2Time 
				+ "NEWLINE" 
				+ "MOVES " + level2Moves 
				+ "NEWLINE"
				+ "NEWLINE" 

				+ "LEVEL 3"
				+ "NEWLINE"
				+ "TIME " +level3Time 
				+ "NEWLINE" 
				+ "MOVES " + level3Moves 
				+ "NEWLINE"
				+ "NEWLINE" 

				+ "LEVEL 4"
				+ "NEWLINE"
				+ "TIME " +level4Time 
				+ "NEWLINE" 
				+ "MOVES " + level4Moves 
				+ "NEWLINE"
				+ "NEWLINE" 

				+ "LEVEL 5"
				+ "NEWLINE"
				+ "TIME " +level5Time 
				+ "NEWLINE" 
				+ "MOVES " + level5Moves 
				+ "NEWLINE"
				+ "NEWLINE" 

				+ "LEVEL 6"
				+ "NEWLINE"
				+ "TIME " +level6Time 
				+ "NEWLINE" 
				+ "MOVES " + level6Moves 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 7"
				+ "NEWLINE"
				+ "TIME " +level7Time 
				+ "NEWLINE" 
				+ "MOVES " + level7Moves 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 8"
				+ "NEWLINE"
				+ "TIME " +level8Time 
				+ "NEWLINE" 
				+ "MOVES " + level8Moves 

				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 9"
				+ "NEWLINE"
				+ "TIME " +level9Time 
				+ "NEWLINE" 
				+ "MOVES " + level9Moves 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 10"
				+ "NEWLINE"
				+ "TIME " +level10Time 
				+ "NEWLINE" 
				+ "MOVES " + level10Moves 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 11"
				+ "NEWLINE"
				+ "TIME " +level11Time 
				+ "NEWLINE" 
				+ "MOVES " + level11Moves 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 12"
				+ "NEWLINE"
				+ "TIME " +level12Time 
				+ "NEWLINE" 
				+ "MOVES " + level12Moves 

				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 13"
				+ "NEWLINE"
				+ "TIME " +level13Time 
				+ "NEWLINE" 
				+ "MOVES " + level13Moves 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 14"
				+ "NEWLINE"
				+ "TIME " +level14Time 
				+ "NEWLINE" 
				+ "MOVES " + level14Moves 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 15"
				+ "NEWLINE"
				+ "TIME " +level15Time 
				+ "NEWLINE" 
				+ "MOVES " + level15Moves 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 16"
				+ "NEWLINE"
				+ "TIME " +level16Time 
				+ "NEWLINE" 
				+ "MOVES " + level16Moves 

				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 17"
				+ "NEWLINE"
				+ "TIME " +level17Time 
				+ "NEWLINE" 
				+ "MOVES " + level17Moves 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 18"
				+ "NEWLINE"
				+ "TIME " +level18Time 
				+ "NEWLINE" 
				+ "MOVES " + level18Moves 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "THANK YOU FOR PLAYING!"
				+"NEWLINE"
				+"-"+"DORSAVIK T"+"-"
				+"NEWLINE"
				+"-"+"THE DRADELOR GAMING COMPANY"+"-";


		// This runs on the finished string, so a saved value that contains "NEWLINE" would also
		// become a line break.
		xText = xText.Replace("NEWLINE", "\n");
		// GetComponent returns null without a Text on this object, and setting .text then throws.
		GetComponent<Text>().text = xText;



	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
