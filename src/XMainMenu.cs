/*
 * Runs a scrolling four-button game menu in which XMainMenuPos, kept between 1 and 4 by
 * XDownButton and XUpButton, shifts a window over a seven-entry list of game labels. Each of the
 * four XStartGame methods loads the scene behind its button at the current position. A start fades
 * the screen out through the XFader on XFaderImage and loads the scene after a two-second wait,
 * which matches the fade's length. Two other buttons either load "Main Menu" directly or quit the
 * application.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class XMainMenu : MonoBehaviour
{

    public GameObject XButton1;
    public GameObject XButton2;
    public GameObject XButton3;
    public GameObject XButton4;
    public GameObject XUp;
    public GameObject XDown;
    public GameObject XFaderImage;

    /// <summary>
    /// Index of the first visible entry, from 1 to 4; at 0 or any other value the start methods do
    /// nothing, and from 0 the next down press moves to 1.
    /// </summary>
    public int XMainMenuPos;




    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Loads the scene immediately, without the fade the start methods use.
    /// </summary>
    public void XPlayTheFuckingGame()
    {

        Application.LoadLevel("Main Menu");
    }

    public void XQuitTheFuckingGame()
    {

        // Has no effect when running inside the Unity editor.
        Application.Quit();
    }
    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Button k at position p loads the entry at index p+k-2 of the list Main Menu, XNewGame,
    /// Scene_01, XReverseTetris, XMemoryPuzzle, XVirusWars, FollowMe; this method is button 1, so
    /// position 1 loads Main Menu and position 4 loads XReverseTetris.
    /// </summary>
    public void XStartGamePuzzles()
    {
        switch (XMainMenuPos)
        {
            case 1:
                // The fader object is activated before its timer and state are set. A fadetimer of
                // 0.01 stays below XFader's limit of 2, so the fade-out runs at once, and above
                // zero, so XF is not hidden.
                XFaderImage.SetActive(true);
                XFaderImage.GetComponent<XFader>().fadetimer = 0.01f;
                XFaderImage.GetComponent<XFader>().XFaderState = "XFadeOut";
                // If alpha starts at 0, the two-second delay lets it reach 1 at half a unit per
                // second before the scene changes.
                StartCoroutine(XWait2Seconds("Main Menu"));
                break;

            case 2:
                XFaderImage.SetActive(true);
                XFaderImage.GetComponent<XFader>().fadetimer = 0.01f;
                XFaderImage.GetComponent<XFader>().XFaderState = "XFadeOut";
                StartCoroutine(XWait2Seconds("XNewGame"));
                break;

            case 3:
                XFaderImage.SetActive(true);
                XFaderImage.GetComponent<XFader>().fadetimer = 0.01f;
                XFaderImage.GetComponent<XFader>().XFaderState = "XFadeOut";
                StartCoroutine(XWait2Seconds("Scene_01"));
                break;

            case 4:
                XFaderImage.SetActive(true);
                XFaderImage.GetComponent<XFader>().fadetimer = 0.01f;
                XFaderImage.GetComponent<XFader>().XFaderState = "XFadeOut";
                StartCoroutine(XWait2Seconds("XReverseTetris"));
                break;
        }
    }

    /// <summary>
    /// Second row: position 1 loads XNewGame, 2 Scene_01, 3 XReverseTetris, 4 XMemoryPuzzle.
    /// </summary>
    public void XStartGameAtomic()
    {
        switch (XMainMenuPos)
        {
            // Same fade settings as XStartGamePuzzles; only the scene name differs per case.
            case 1:
                XFaderImage.SetActive(true);
                XFaderImage.GetComponent<XFader>().fadetimer = 0.01f;
                XFaderImage.GetComponent<XFader>().XFaderState = "XFadeOut";
                StartCoroutine(XWait2Seconds("XNewGame"));
                break;

            case 2:
                XFaderImage.SetActive(true);
                XFaderImage.GetComponent<XFader>().fadetimer = 0.01f;
                XFaderImage.GetComponent<XFader>().XFaderState = "XFadeOut";
                StartCoroutine(XWait2Seconds("Scene_01"));

                break;

            case 3:
                XFaderImage.SetActive(true);
                XFaderImage.GetComponent<XFader>().fadetimer = 0.01f;
                XFaderImage.GetComponent<XFader>().XFaderState = "XFadeOut";
                StartCoroutine(XWait2Seconds("XReverseTetris"));
                break;


            case 4:
                XFaderImage.SetActive(true);
                XFaderImage.GetComponent<XFader>().fadetimer = 0.01f;
                XFaderImage.GetComponent<XFader>().XFaderState = "XFadeOut";
                StartCoroutine(XWait2Seconds("XMemoryPuzzle"));
                break;




        }
    }

    /// <summary>
    /// Third row: position 1 loads Scene_01, 2 XReverseTetris, 3 XMemoryPuzzle, 4 XVirusWars.
    /// Each case uses the same fade-then-load sequence.
    /// </summary>
    public void XStartGameInvaders()
    {
        switch (XMainMenuPos)
        {
            case 1:
                XFaderImage.SetActive(true);
                XFaderImage.GetComponent<XFader>().fadetimer = 0.01f;
                XFaderImage.GetComponent<XFader>().XFaderState = "XFadeOut";
                StartCoroutine(XWait2Seconds("Scene_01"));
                break;

            case 2:
                XFaderImage.SetActive(true);
                XFaderImage.GetComponent<XFader>().fadetimer = 0.01f;
                XFaderImage.GetComponent<XFader>().XFaderState = "XFadeOut";
                StartCoroutine(XWait2Seconds("XReverseTetris"));
                break;

            case 3:
                XFaderImage.SetActive(true);
                XFaderImage.GetComponent<XFader>().fadetimer = 0.01f;
                XFaderImage.GetComponent<XFader>().XFaderState = "XFadeOut";
                StartCoroutine(XWait2Seconds("XMemoryPuzzle"));
                break;

            case 4:
                XFaderImage.SetActive(true);
                XFaderImage.GetComponent<XFader>().fadetimer = 0.01f;
                XFaderImage.GetComponent<XFader>().XFaderState = "XFadeOut";
                StartCoroutine(XWait2Seconds("XVirusWars"));
                break;

        }

    }

    /// <summary>
    /// Fourth button: index p+2 of the scene list, so position 4 reaches FollowMe, the only case
    /// that loads it.
    /// </summary>
    public void XStartGameTetris()
    {
        switch (XMainMenuPos)
        {
            case 1:
                XFaderImage.SetActive(true);
                XFaderImage.GetComponent<XFader>().fadetimer = 0.01f;
                XFaderImage.GetComponent<XFader>().XFaderState = "XFadeOut";
                StartCoroutine(XWait2Seconds("XReverseTetris"));
                break;

            case 2:
                XFaderImage.SetActive(true);
                XFaderImage.GetComponent<XFader>().fadetimer = 0.01f;
                XFaderImage.GetComponent<XFader>().XFaderState = "XFadeOut";
                StartCoroutine(XWait2Seconds("XMemoryPuzzle"));
                break;

            case 3:
                XFaderImage.SetActive(true);
                XFaderImage.GetComponent<XFader>().fadetimer = 0.01f;
                XFaderImage.GetComponent<XFader>().XFaderState = "XFadeOut";
                StartCoroutine(XWait2Seconds("XVirusWars"));
                break;

            case 4:
                XFaderImage.SetActive(true);
                XFaderImage.GetComponent<XFader>().fadetimer = 0.01f;
                XFaderImage.GetComponent<XFader>().XFaderState = "XFadeOut";
                StartCoroutine(XWait2Seconds("FollowMe"));
                break;

        }

    }

    /// <summary>
    /// Moves the window one entry down the list and relabels all four buttons; XDown is hidden only
    /// at position 4, the last window.
    /// </summary>
    public void XDownButton()
    {
        XMainMenuPos++;
        switch (XMainMenuPos)
        {
            // Reached only from position 0, so unlike the same case in XUpButton it leaves XUp
            // visible.
            case 1:
                XDown.SetActive(true);
                XUp.SetActive(true);
                Debug.Log("1 switch caught");
                XButton1.GetComponent<Text>().text = "COLOR PUZZLES";
                XButton2.GetComponent<Text>().text = "BREAKOUT DEMO";
                XButton3.GetComponent<Text>().text = "INVADERS DEMO";
                XButton4.GetComponent<Text>().text = "TETRIS DEMO";
                break;

            case 2:
                Debug.Log("2 switch caught");
                XDown.SetActive(true);
                XUp.SetActive(true);
                XButton1.GetComponent<Text>().text = "BREAKOUT DEMO";
                XButton2.GetComponent<Text>().text = "INVADERS DEMO";
                XButton3.GetComponent<Text>().text = "TETRIS DEMO";
                XButton4.GetComponent<Text>().text = "MEMORY PUZZLE";
                break;

            case 3:
                Debug.Log("3 switch caught");
                XDown.SetActive(true);
                XUp.SetActive(true);
                XButton1.GetComponent<Text>().text = "INVADERS DEMO";
                XButton2.GetComponent<Text>().text = "TETRIS DEMO";
                XButton3.GetComponent<Text>().text = "MEMORY PUZZLE";
                XButton4.GetComponent<Text>().text = "VIRUS WARS";
                break;

            // At this position the fourth button reads SNAKE, and XStartGameTetris loads FollowMe.
            case 4:
                Debug.Log("4 switch caught");
                XDown.SetActive(false);
                XUp.SetActive(true);
                XButton1.GetComponent<Text>().text = "TETRIS DEMO";
                XButton2.GetComponent<Text>().text = "MEMORY PUZZLE";
                XButton3.GetComponent<Text>().text = "VIRUS WARS";
                XButton4.GetComponent<Text>().text = "SNAKE";
                break;

            // Pressing down at position 4 gives 5, which lands here and is clamped back to 4
            // without touching labels or arrows, so the menu stays as it was.
            default:
                XMainMenuPos = 4;
                Debug.Log("default switch caught");
                break;
        }
    }

    /// <summary>
    /// Mirror of XDownButton that moves the window one entry up; XUp is hidden at position 1, where
    /// no earlier entries exist.
    /// </summary>
    public void XUpButton()
    {
        XMainMenuPos--;
        switch (XMainMenuPos)
        {
            case 1:
                XDown.SetActive(true);
                XUp.SetActive(false);
                Debug.Log("1 switch caught");
                XButton1.GetComponent<Text>().text = "COLOR PUZZLES";
                XButton2.GetComponent<Text>().text = "BREAKOUT DEMO";
                XButton3.GetComponent<Text>().text = "INVADERS DEMO";
                XButton4.GetComponent<Text>().text = "TETRIS DEMO";
                break;

            case 2:
                Debug.Log("2 switch caught");
                XDown.SetActive(true);
                XUp.SetActive(true);
                XButton1.GetComponent<Text>().text = "BREAKOUT DEMO";
                XButton2.GetComponent<Text>().text = "INVADERS DEMO";
                XButton3.GetComponent<Text>().text = "TETRIS DEMO";
                XButton4.GetComponent<Text>().text = "MEMORY PUZZLE";
                break;

            case 3:
                Debug.Log("3 switch caught");
                XDown.SetActive(true);
                XUp.SetActive(true);
                XButton1.GetComponent<Text>().text = "INVADERS DEMO";
                XButton2.GetComponent<Text>().text = "TETRIS DEMO";
                XButton3.GetComponent<Text>().text = "MEMORY PUZZLE";
                XButton4.GetComponent<Text>().text = "VIRUS WARS";
                break;

            // Reached only if the position was 5 before the press; XDownButton never leaves it
            // there.
            case 4:
                Debug.Log("4 switch caught");
                XDown.SetActive(false);
                XUp.SetActive(true);
                XButton1.GetComponent<Text>().text = "TETRIS DEMO";
                XButton2.GetComponent<Text>().text = "MEMORY PUZZLE";
                XButton3.GetComponent<Text>().text = "VIRUS WARS";
                XButton4.GetComponent<Text>().text = "SNAKE 3D";
                XDown.SetActive(false);
                XUp.SetActive(true);
                break;

            // Pressing up at position 1 gives 0, which is clamped back to 1 here with the display
            // left unchanged.
            default:
                XMainMenuPos = 1;
                Debug.Log("default switch caught");
                break;
        }
    }

    /// <summary>
    /// Shared by all four start methods; WaitForSeconds uses scaled time, so a Time.timeScale of 0
    /// would hold the load indefinitely.
    /// </summary>
    IEnumerator XWait2Seconds(string XGame)
    {


        yield return new WaitForSeconds(2f);
        // Application.LoadLevel takes a scene name, which must be in the build settings for the
        // load to succeed.
        Application.LoadLevel(XGame);

    }




}
