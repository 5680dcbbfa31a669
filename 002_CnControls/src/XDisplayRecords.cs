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
		string X;
		X = PlayerPrefs.GetString("XL1RTime");
		// Only an exactly empty value is replaced; any other stored text is shown as it is.
		if (X == "") {X = "00:00";}
		String X2; 
		X2 = PlayerPrefs.GetString("XL1RMoves");
		if (X2 == "") {X2 = "0";}
		string X3;
		X3 = PlayerPrefs.GetString("XL2RTime");
		if (X3 == "") {X3 = "00:00";}
		String X4; 
		X4 = PlayerPrefs.GetString("XL2RMoves");
		if (X4 == "") {X4 = "0";}
		string X5;
		X5 = PlayerPrefs.GetString("XL3RTime");
		if (X5 == "") {X5 = "00:00";}
		String X6; 
		X6 = PlayerPrefs.GetString("XL3RMoves");
		if (X6 == "") {X6 = "0";}
		string X7;
		X7 = PlayerPrefs.GetString("XL4RTime");
		if (X7 == "") {X7 = "00:00";}
		String X8; 
		X8 = PlayerPrefs.GetString("XL4RMoves");
		if (X8 == "") {X8 = "0";}
		string X9;
		X9 = PlayerPrefs.GetString("XL5RTime");
		if (X9 == "") {X9 = "00:00";}
		String X10; 
		X10 = PlayerPrefs.GetString("XL5RMoves");
		if (X10 == "") {X10 = "0";}
		string X11;
		X11 = PlayerPrefs.GetString("XL6RTime");
		if (X11 == "") {X11 = "00:00";}
		String X12; 
		X12 = PlayerPrefs.GetString("XL6RMoves");
		if (X12 == "") {X12 = "0";}
		string X13;
		X13 = PlayerPrefs.GetString("XL7RTime");
		if (X13 == "") {X13 = "00:00";}
		String X14; 
		X14 = PlayerPrefs.GetString("XL7RMoves");
		if (X14 == "") {X14 = "0";}
		string X15;
		X15 = PlayerPrefs.GetString("XL8RTime");
		if (X15 == "") {X15 = "00:00";}
		String X16; 
		X16 = PlayerPrefs.GetString("XL8RMoves");
		if (X16 == "") {X16 = "0";}
		string X17;
		X17 = PlayerPrefs.GetString("XL9RTime");
		if (X17 == "") {X17 = "00:00";}
		String X18; 
		X18 = PlayerPrefs.GetString("XL9RMoves");
		if (X18 == "") {X18 = "0";}
		string X19;
		X19 = PlayerPrefs.GetString("XL10RTime");
		if (X19 == "") {X19 = "00:00";}
		String X20; 
		X20 = PlayerPrefs.GetString("XL10RMoves");
		if (X20 == "") {X20 = "0";}
		string X21;
		X21 = PlayerPrefs.GetString("XL11RTime");
		if (X21 == "") {X21 = "00:00";}
		String X22; 
		X22 = PlayerPrefs.GetString("XL11RMoves");
		if (X22 == "") {X22 = "0";}
		string X23;
		X23 = PlayerPrefs.GetString("XL12RTime");
		if (X23 == "") {X23 = "00:00";}
		String X24; 
		X24 = PlayerPrefs.GetString("XL12RMoves");
		if (X24 == "") {X24 = "0";}
		string X25;
		X25 = PlayerPrefs.GetString("XL13RTime");
		if (X25 == "") {X25 = "00:00";}
		String X26; 
		X26 = PlayerPrefs.GetString("XL13RMoves");
		if (X26 == "") {X26 = "0";}
		string X27;
		X27 = PlayerPrefs.GetString("XL14RTime");
		if (X27 == "") {X27 = "00:00";}
		String X28; 
		X28 = PlayerPrefs.GetString("XL14RMoves");
		if (X28 == "") {X28 = "0";}
		string X29;
		X29 = PlayerPrefs.GetString("XL15RTime");
		if (X29 == "") {X29 = "00:00";}
		String X30; 
		X30 = PlayerPrefs.GetString("XL15RMoves");
		if (X30 == "") {X30 = "0";}
		string X31;
		X31 = PlayerPrefs.GetString("XL16RTime");
		if (X31 == "") {X31 = "00:00";}
		String X32; 
		X32 = PlayerPrefs.GetString("XL16RMoves");
		if (X32 == "") {X32 = "0";}
		string X33;
		X33 = PlayerPrefs.GetString("XL17RTime");
		if (X33 == "") {X33 = "00:00";}
		String X34; 
		X34 = PlayerPrefs.GetString("XL17RMoves");
		if (X34 == "") {X34 = "0";}
		string X35;
		X35 = PlayerPrefs.GetString("XL18RTime");
		if (X35 == "") {X35 = "00:00";}
		String X36; 
		X36 = PlayerPrefs.GetString("XL18RMoves");
		if (X36 == "") {X36 = "0";}

	

		// Line breaks are written as the token "NEWLINE" and swapped in afterwards. Level blocks
		// are separated by one blank line.
		String xText =
			"LEVEL 1"
				+ "NEWLINE"
				+ "TIME " +X 
				+ "NEWLINE" 
				+ "MOVES " + X2 
				+ "NEWLINE"
				+ "NEWLINE" 

				+ "LEVEL 2"
				+ "NEWLINE"
				+ "TIME " +X3 
				+ "NEWLINE" 
				+ "MOVES " + X4 
				+ "NEWLINE"
				+ "NEWLINE" 

				+ "LEVEL 3"
				+ "NEWLINE"
				+ "TIME " +X5 
				+ "NEWLINE" 
				+ "MOVES " + X6 
				+ "NEWLINE"
				+ "NEWLINE" 

				+ "LEVEL 4"
				+ "NEWLINE"
				+ "TIME " +X7 
				+ "NEWLINE" 
				+ "MOVES " + X8 
				+ "NEWLINE"
				+ "NEWLINE" 

				+ "LEVEL 5"
				+ "NEWLINE"
				+ "TIME " +X9 
				+ "NEWLINE" 
				+ "MOVES " + X10 
				+ "NEWLINE"
				+ "NEWLINE" 

				+ "LEVEL 6"
				+ "NEWLINE"
				+ "TIME " +X11 
				+ "NEWLINE" 
				+ "MOVES " + X12 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 7"
				+ "NEWLINE"
				+ "TIME " +X13 
				+ "NEWLINE" 
				+ "MOVES " + X14 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 8"
				+ "NEWLINE"
				+ "TIME " +X15 
				+ "NEWLINE" 
				+ "MOVES " + X16 

				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 9"
				+ "NEWLINE"
				+ "TIME " +X17 
				+ "NEWLINE" 
				+ "MOVES " + X18 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 10"
				+ "NEWLINE"
				+ "TIME " +X19 
				+ "NEWLINE" 
				+ "MOVES " + X20 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 11"
				+ "NEWLINE"
				+ "TIME " +X21 
				+ "NEWLINE" 
				+ "MOVES " + X22 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 12"
				+ "NEWLINE"
				+ "TIME " +X23 
				+ "NEWLINE" 
				+ "MOVES " + X24 

				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 13"
				+ "NEWLINE"
				+ "TIME " +X25 
				+ "NEWLINE" 
				+ "MOVES " + X26 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 14"
				+ "NEWLINE"
				+ "TIME " +X27 
				+ "NEWLINE" 
				+ "MOVES " + X28 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 15"
				+ "NEWLINE"
				+ "TIME " +X29 
				+ "NEWLINE" 
				+ "MOVES " + X30 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 16"
				+ "NEWLINE"
				+ "TIME " +X31 
				+ "NEWLINE" 
				+ "MOVES " + X32 

				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 17"
				+ "NEWLINE"
				+ "TIME " +X33 
				+ "NEWLINE" 
				+ "MOVES " + X34 
				+ "NEWLINE" 
				+ "NEWLINE" 

				+ "LEVEL 18"
				+ "NEWLINE"
				+ "TIME " +X35 
				+ "NEWLINE" 
				+ "MOVES " + X36 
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
