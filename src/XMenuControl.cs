/*
 * Steps one title Text around circular menus on left and right presses, reading the current title
 * to know where it stands. The intro scene ring is START NEW GAME, OPTIONS, CREDITS, QUIT; other
 * scenes use RESUME, OPTIONS, QUIT. AUDIO, GRAPHICS and BACK form the options ring, with smaller
 * audio and quality rings also closed by BACK; XMenuLevel2 records which ring BACK belongs to, and
 * saved PlayerPrefs settings pick the ON/OFF or quality label shown.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; 

public class XMenuControl : MonoBehaviour {

	public GameObject XMenuTitle;
	public GameObject XMenuAnim;
	public string Xtitle;
	public string XMenuLevel2;

	public int XOGraphics;
	public int XOSound;
	public int XOMusic;
		
	// Use this for initialization
	void Start () 
	{	
		// Found by name once, so both button methods rely on Start having run and on the title
		// object carrying a UI Text.
		XMenuTitle = GameObject.Find("XMenuTitle");
		XMenuAnim = GameObject.Find("XStartNewGameButton");
		// Until a move sets another ring, BACK counts as part of the options ring.
		XMenuLevel2 = "options";
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}
	
	public void XRightButtonPressed()
	{	  
		// Settings are reread on every press, so newly saved values reach the next label; GetInt
		// gives 0 for a key never saved.
		XOGraphics = PlayerPrefs.GetInt ("XGraphics");
		XOSound = PlayerPrefs.GetInt ("XSound");
		XOMusic = PlayerPrefs.GetInt ("XMusic");
		
		// Every test below compares this captured text, not the freshly written one, so one press
		// moves one step: START NEW GAME becomes O P T I O N S, and the O P T I O N S test still
		// sees START NEW GAME. Matches are exact, spaces included.
		Xtitle = XMenuTitle.GetComponent<Text>().text;
		
	  // The scene check keeps this ring apart from the in-game one, which also uses O P T I O N S
	  // and Q U I T.
	  if (Application.loadedLevelName == "XIntroScene")
	  {	
		if(Xtitle == "START NEW GAME"){XMenuTitle.GetComponent<Text>().text = "O P T I O N S";}
		if(Xtitle == "O P T I O N S"){XMenuTitle.GetComponent<Text>().text = "C R E D I T S";}
		if(Xtitle == "C R E D I T S"){XMenuTitle.GetComponent<Text>().text = " Q U I T ";}
		if(Xtitle == " Q U I T "){XMenuTitle.GetComponent<Text>().text = "START NEW GAME";}
	  }
		
		if(Xtitle == "A U D I O"){XMenuTitle.GetComponent<Text>().text = "GRAPHICS";}
		if(Xtitle == "GRAPHICS"){XMenuTitle.GetComponent<Text>().text = "B A C K";XMenuLevel2 = "options";}
		// BACK is shared by three rings, so XMenuLevel2 picks its target; a stored value other
		// than 1 or 2, such as 0, matches no label and BACK stays shown.
		if(Xtitle == "B A C K")
		{
			if(XMenuLevel2 == "options"){XMenuTitle.GetComponent<Text>().text = "A U D I O";}
			if(XMenuLevel2 == "audio")
			{
				if(XOMusic == 1){XMenuTitle.GetComponent<Text>().text = "MUSIC : ON";}
				if(XOMusic == 2){XMenuTitle.GetComponent<Text>().text = "MUSIC : OFF";}
			}
			if(XMenuLevel2 == "graphics")
			{
				if(XOGraphics == 1){XMenuTitle.GetComponent<Text>().text = "HIGH QUALITY";}
				if(XOGraphics == 2){XMenuTitle.GetComponent<Text>().text = "LOW QUALITY";}
			}
		}
		
		//AUDIO OPTIONS
		if(Xtitle == "SOUND FX : ON" || Xtitle == "SOUND FX : OFF") 	{XMenuTitle.GetComponent<Text>().text = "B A C K";XMenuLevel2 = "audio";}
		// Right from a music title lands on sound FX and marks the audio ring, so the following
		// BACK returns to music.
		if(Xtitle == "MUSIC : OFF" || Xtitle == "MUSIC : ON")
		{
			if(XOSound == 1){XMenuTitle.GetComponent<Text>().text = "SOUND FX : ON";}
			if(XOSound == 2){XMenuTitle.GetComponent<Text>().text = "SOUND FX : OFF";}
			XMenuLevel2 = "audio";
		}
		
		//graphics
		if(Xtitle == "HIGH QUALITY" || Xtitle == "LOW QUALITY"){XMenuTitle.GetComponent<Text>().text = "B A C K";XMenuLevel2 = "graphics";}
	   
	   //INGAMEOPTIONS
		if(Application.loadedLevelName != "XIntroScene")
		{	
			if(Xtitle == "R E S U M E"){XMenuTitle.GetComponent<Text>().text = "O P T I O N S";}
			if(Xtitle == "O P T I O N S"){XMenuTitle.GetComponent<Text>().text = " Q U I T ";}
			if(Xtitle == " Q U I T "){XMenuTitle.GetComponent<Text>().text = "R E S U M E";}
		
		
		}
	   
	   //END INGAMEOPTIONS
	   

	  if (Application.loadedLevelName == "XIntroScene")
	  XMenuAnim.GetComponent<Animation>().Play();
		
	}
	
	public void XLeftButtonPressed()
	{ 
		XOGraphics = PlayerPrefs.GetInt ("XGraphics");
		XOSound = PlayerPrefs.GetInt ("XSound");
		XOMusic = PlayerPrefs.GetInt ("XMusic");
		
		Xtitle = XMenuTitle.GetComponent<Text>().text;
		
	  if (Application.loadedLevelName == "XIntroScene")
	  {	
		// The same intro ring as the right button, walked the other way.
		if(Xtitle == "START NEW GAME"){XMenuTitle.GetComponent<Text>().text = " Q U I T ";}
		if(Xtitle == "O P T I O N S"){XMenuTitle.GetComponent<Text>().text = "START NEW GAME";}
		if(Xtitle == "C R E D I T S"){XMenuTitle.GetComponent<Text>().text = "O P T I O N S";}
		if(Xtitle == " Q U I T "){XMenuTitle.GetComponent<Text>().text = "C R E D I T S";}
	  }
	  
	   //INGAMEOPTIONS
		if(Application.loadedLevelName != "XIntroScene")
		{	
			if(Xtitle == "R E S U M E"){XMenuTitle.GetComponent<Text>().text = " Q U I T ";}
			if(Xtitle == "O P T I O N S"){XMenuTitle.GetComponent<Text>().text = "R E S U M E";}
			if(Xtitle == " Q U I T "){XMenuTitle.GetComponent<Text>().text = "O P T I O N S";}
		
		}
	   
	   //END INGAMEOPTIONS
	  
		//AUDIO OPTIONS 
		if(Xtitle == "A U D I O"){XMenuTitle.GetComponent<Text>().text = "B A C K";XMenuLevel2 = "options";}
		if(Xtitle == "GRAPHICS"){XMenuTitle.GetComponent<Text>().text = "A U D I O";}
		if(Xtitle == "B A C K")
		{
			if(XMenuLevel2 == "options"){XMenuTitle.GetComponent<Text>().text = "GRAPHICS";}
			if(XMenuLevel2 == "audio")
			{
				if(XOSound == 1){XMenuTitle.GetComponent<Text>().text = "SOUND FX : ON";}
				if(XOSound == 2){XMenuTitle.GetComponent<Text>().text = "SOUND FX : OFF";}
			}
			if(XMenuLevel2 == "graphics")
			{
				if(XOGraphics == 1){XMenuTitle.GetComponent<Text>().text = "HIGH QUALITY";}
				if(XOGraphics == 2){XMenuTitle.GetComponent<Text>().text = "LOW QUALITY";}
			}
		}
		// Left from a music title reaches BACK in the audio ring, mirroring the right button's
		// step from sound FX to BACK.
		if(Xtitle == "MUSIC : ON" || Xtitle == "MUSIC : OFF"){XMenuTitle.GetComponent<Text>().text = "B A C K";XMenuLevel2 = "audio";}
		if(Xtitle == "SOUND FX : ON" || Xtitle == "SOUND FX : OFF")
		{
			if(XOMusic == 1){XMenuTitle.GetComponent<Text>().text = "MUSIC : ON";}
			if(XOMusic == 2){XMenuTitle.GetComponent<Text>().text = "MUSIC : OFF";}
			XMenuLevel2 = "audio";
		}
		
		//graphics
		if(Xtitle == "HIGH QUALITY" || Xtitle == "LOW QUALITY"){XMenuTitle.GetComponent<Text>().text = "B A C K";XMenuLevel2 = "graphics";}
	   
	  if (Application.loadedLevelName == "XIntroScene")
		XMenuAnim.GetComponent<Animation>().Play();
	}
}
