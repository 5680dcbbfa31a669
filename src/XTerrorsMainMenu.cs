using UnityEngine;
using System.Collections.Generic; //required to use Dictionary
using System.Text.RegularExpressions; //Required for Regex
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;
using UnityEngine.SceneManagement; //required to use scene management


public class XTerrorsMainMenu : MonoBehaviour {
	
		//MainMenu
	public GameObject XPlayButton;
	public GameObject XOptionsButton;
	public GameObject XQuitButton;
	
	//OptionsMenu
	public GameObject XOptionsScreen;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
		//Quit Game
	public void XExitGame()
	{	
			Application.Quit();
	}
	
	/// <summary>
	/// Needs an admobdemo on the same GameObject. The banner is removed before the menu scene is
	/// left.
	/// </summary>
	public void XPlayGame()
	{
			GetComponent<admobdemo>().XHideBanner();
			Application.LoadLevel("TerrorsFromThePastScene1");
	}
	
	/// <summary>
	/// Hides the three main buttons and shows the options panel; XOptionsScreenBack undoes exactly
	/// these four changes.
	/// </summary>
	public void XOptionsMenu()
	{	
		Debug.Log("Options Menu");
		
		XPlayButton.SetActive(false);
		XQuitButton.SetActive(false);
		XOptionsButton.SetActive(false);	
		
		XOptionsScreen.SetActive(true);					
	}
	
	public void XOptionsScreenBack()
	{
		Debug.Log("Options Menu back");
		XPlayButton.SetActive(true);
		XQuitButton.SetActive(true);
		XOptionsButton.SetActive(true);	
		
		XOptionsScreen.SetActive(false);
	}
}
