/*
 * Drives the menu, fader, house-door, ad and gameplay scripts through a SceneTest harness, where
 * Engine.Frame advances one frame, Engine.Scenes lists scene names and Application.loadedLevelName
 * reports what a call loaded. Builder helpers assemble each script's collaborators as bare
 * GameObjects with just the components it reads. The tests then call public methods or send
 * trigger and collision messages, run frames, and read back label text, active flags and loads.
 * PlayerPrefs feed saved settings and records in, and the ad plugins' counters record what was
 * shown.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// Creates a standalone Text on its own GameObject so a script can take it as a row, title or
    /// status label.
    /// </summary>
    static Text Label(string name, string text)
    {
        Text label = new GameObject(name).AddComponent<Text>();
        label.text = text;
        return label;
    }

    /// <summary>
    /// Builds a list of seven titles shown four at a time: position p (1 to 4) shows titles p to
    /// p+3. The fader starts hidden at alpha 0, and its XFader points back at its own image. The
    /// scene names registered here are what the row buttons load.
    /// </summary>
    static XMainMenu GameList(int position)
    {
        Engine.Scenes.AddRange(new[] { "Menu", "Main Menu", "XNewGame", "Scene_01", "XReverseTetris", "XMemoryPuzzle", "XVirusWars", "FollowMe" });
        XMainMenu menu = new GameObject("Menu").AddComponent<XMainMenu>();
        menu.XButton1 = Label("Row 1", "").gameObject;
        menu.XButton2 = Label("Row 2", "").gameObject;
        menu.XButton3 = Label("Row 3", "").gameObject;
        menu.XButton4 = Label("Row 4", "").gameObject;
        menu.XUp = new GameObject("Up");
        menu.XDown = new GameObject("Down");
        menu.XFaderImage = new GameObject("Fader");
        menu.XFaderImage.SetActive(false);
        menu.XFaderImage.AddComponent<CanvasGroup>().alpha = 0;
        menu.XFaderImage.AddComponent<XFader>().XF = menu.XFaderImage;
        menu.XMainMenuPos = position;
        return menu;
    }

    /// <summary>
    /// Reads the four row labels top to bottom, so a whole screen can be compared in one assertion.
    /// </summary>
    static string[] Rows(XMainMenu menu)
    {
        return new[] { menu.XButton1, menu.XButton2, menu.XButton3, menu.XButton4 }.Select(row => row.GetComponent<Text>().text).ToArray();
    }

    [Fact]
    public void ArrowsScrollTheListWithinOneToFour()
    {
        // Position 3 shows titles 3 to 6. One down press reaches 4, the last position, so the down
        // arrow hides.
        XMainMenu menu = GameList(3);

        menu.XDownButton();
        Assert.Equal(new[] { "TETRIS DEMO", "MEMORY PUZZLE", "VIRUS WARS", "SNAKE" }, Rows(menu));
        Assert.False(menu.XDown.activeSelf);
        // Overwriting row 1 shows that a down press at the bottom leaves both the position and the
        // labels untouched instead of redrawing the same screen.
        menu.XButton1.GetComponent<Text>().text = "unchanged";
        menu.XDownButton();
        Assert.Equal(4, menu.XMainMenuPos);
        Assert.Equal("unchanged", menu.XButton1.GetComponent<Text>().text);

        // Up from 4 restores the down arrow. Two more presses reach position 1 and hide the up
        // arrow, and a further press is ignored.
        menu.XUpButton();
        Assert.Equal(new[] { "INVADERS DEMO", "TETRIS DEMO", "MEMORY PUZZLE", "VIRUS WARS" }, Rows(menu));
        Assert.True(menu.XDown.activeSelf);
        menu.XUpButton();
        menu.XUpButton();
        Assert.Equal(new[] { "COLOR PUZZLES", "BREAKOUT DEMO", "INVADERS DEMO", "TETRIS DEMO" }, Rows(menu));
        Assert.False(menu.XUp.activeSelf);
        menu.XUpButton();
        Assert.Equal(1, menu.XMainMenuPos);
        Assert.False(menu.XUp.activeSelf);
    }

    [Fact]
    public void RowButtonFadesOutThenLoadsItsSceneTwoSecondsLater()
    {
        // At position 2 the Invaders row loads XReverseTetris, while at position 1 the same method
        // loads Scene_01, so the method and the current position together pick the scene.
        XMainMenu menu = GameList(2);
        XFader fader = menu.XFaderImage.GetComponent<XFader>();

        // The press only starts the fade: the image turns on in the XFadeOut state, and the load
        // waits.
        menu.XStartGameInvaders();
        Assert.True(menu.XFaderImage.activeSelf);
        Assert.Equal("XFadeOut", fader.XFaderState);
        int frames = 0;
        // Frames run until a level name appears, capped at 200, so a load that never comes fails
        // the assertions instead of looping forever.
        while (Application.loadedLevelName == "" && frames < 200)
        {
            Engine.Frame();
            frames++;
        }

        Assert.Equal("XReverseTetris", Application.loadedLevelName);
        // The window of 100 to 102 frames brackets the two-second delay with up to two frames of
        // slack. By then the fader has reached full alpha and returned to its idle X state.
        Assert.InRange(frames, 100, 102);
        Assert.Equal(1, menu.XFaderImage.GetComponent<CanvasGroup>().alpha);
        Assert.Equal("X", fader.XFaderState);
    }

    [Fact]
    public void TimeScaleZeroHoldsTheLoad()
    {
        XMainMenu menu = GameList(4);
        // With time frozen, 300 frames pass without a load, yet 102 frames after time resumes are
        // enough. The delay is therefore counted in scaled time, and nothing accrues while the
        // scale is 0.
        Time.timeScale = 0;

        menu.XStartGameTetris();
        Frames(300);
        Assert.Equal("", Application.loadedLevelName);

        Time.timeScale = 1;
        Frames(102);
        Assert.Equal("FollowMe", Application.loadedLevelName);
    }

    [Fact]
    public void RowsAtTheTopLoadTheirGamesPlayLoadsTheMainMenuAndQuitQuits()
    {
        // Each load uses a fresh list at position 1, and 102 frames cover the two-second delay
        // seen above.
        GameList(1).XStartGameAtomic();
        Frames(102);
        Assert.Equal("XNewGame", Application.loadedLevelName);
        GameList(1).XStartGameInvaders();
        Frames(102);
        Assert.Equal("Scene_01", Application.loadedLevelName);
        Assert.False(Engine.HasQuit);

        XMainMenu menu = GameList(1);
        // Quit sets the harness's quit flag. Play loads Main Menu within the same call, with no
        // fade and no frames run.
        menu.XQuitTheFuckingGame();
        Assert.True(Engine.HasQuit);

        menu.XPlayTheFuckingGame();
        Assert.Equal("Main Menu", Application.loadedLevelName);
    }

    /// <summary>
    /// Builds a fader with no menu around it, starting in any state with a chosen timer and alpha.
    /// </summary>
    static XFader Fader(string state, float timer, float alpha)
    {
        GameObject image = new GameObject("Fader");
        image.AddComponent<CanvasGroup>().alpha = alpha;
        XFader fader = image.AddComponent<XFader>();
        fader.XF = image;
        fader.XFaderState = state;
        fader.fadetimer = timer;
        return fader;
    }

    [Fact]
    public void FadeInHidesTheImageOnceAlphaFallsToFivePercent()
    {
        // Alpha drops 0.01 in the first frame. After 94 frames it is 0.06 and the image is still
        // on. After 96 it is 0.04, the image is off and the state is back to X. The two-frame step
        // straddles 0.05 itself, where float rounding makes the exact frame uncertain.
        XFader fader = Fader("XFadeIn", 1, 1);
        CanvasGroup group = fader.GetComponent<CanvasGroup>();

        Engine.Frame();
        Assert.Equal(0.99f, group.alpha, 4);
        Frames(93);
        Assert.True(fader.XF.activeSelf);
        Frames(2);
        Assert.False(fader.XF.activeSelf);
        Assert.Equal("X", fader.XFaderState);
    }

    [Fact]
    public void SlowFadeInWaitsASecondThenHidesTheLoadingIndicatorAndTheImage()
    {
        // The indicator is created under the name XLoadingIndicator, and the slow fade turns it
        // off during the fade.
        GameObject indicator = new GameObject("XLoadingIndicator");
        XFader fader = Fader("XFadeInSlow", 3.1f, 1);
        CanvasGroup group = fader.GetComponent<CanvasGroup>();

        // Alpha holds at 1 for the first 50 frames. By frame 53 fadetimer reads 3 and fading has
        // begun.
        Frames(50);
        Assert.Equal(1, group.alpha);
        Frames(3);
        Assert.Equal(3, fader.fadetimer);
        Assert.True(group.alpha < 1);

        // The indicator stays on while alpha is above 0.8 and is off once alpha is 0.8 or below.
        // 160 more frames then finish the fade and return the state to X.
        while (group.alpha > 0.8f)
        {
            Assert.True(indicator.activeSelf);
            Engine.Frame();
        }
        Assert.False(indicator.activeSelf);
        Frames(160);
        Assert.False(fader.XF.activeSelf);
        Assert.Equal("X", fader.XFaderState);
    }

    [Fact]
    public void FaderHidesTheImageWhenTheTimerRunsOut()
    {
        // In the idle X state with the timer already at 0, a single frame hides the image and
        // leaves alpha at 0.5.
        XFader fader = Fader("X", 0, 0.5f);
        Engine.Frame();
        Assert.False(fader.XF.activeSelf);
        Assert.Equal(0.5f, fader.GetComponent<CanvasGroup>().alpha);
    }

    /// <summary>
    /// Loads the named scene, then creates the title label and the XStartNewGameButton animation
    /// under the names the tests look up, and runs one frame to start the menu.
    /// </summary>
    static Text TitleMenu(string scene, string title)
    {
        Engine.Scenes.AddRange(new[] { "XIntroScene", "Level" });
        Application.LoadLevel(scene);
        Text text = Label("XMenuTitle", title);
        new GameObject("XStartNewGameButton").AddComponent<Animation>();
        new GameObject("Menu").AddComponent<XMenuControl>();
        Engine.Frame();
        return text;
    }

    /// <summary>
    /// Presses one arrow steps times and records the title after each press. "right" presses right,
    /// and any other value presses left.
    /// </summary>
    static string[] Walk(Text title, string button, int steps)
    {
        XMenuControl menu = GameObject.Find("Menu").GetComponent<XMenuControl>();
        string[] seen = new string[steps];
        for (int i = 0; i < steps; i++)
        {
            if (button == "right") menu.XRightButtonPressed(); else menu.XLeftButtonPressed();
            seen[i] = title.text;
        }
        return seen;
    }

    [Fact]
    public void IntroTitleStepsRoundItsRingAndPlaysTheButtonAnimation()
    {
        // Right from START NEW GAME runs OPTIONS, CREDITS, QUIT and back, and left visits the same
        // four in reverse. Four presses either way return to the start, and the button animation
        // is playing after the right-hand walk.
        Text title = TitleMenu("XIntroScene", "START NEW GAME");

        Assert.Equal(new[] { "O P T I O N S", "C R E D I T S", " Q U I T ", "START NEW GAME" }, Walk(title, "right", 4));
        Assert.True(GameObject.Find("XStartNewGameButton").GetComponent<Animation>().isPlaying);
        Assert.Equal(new[] { " Q U I T ", "C R E D I T S", "O P T I O N S", "START NEW GAME" }, Walk(title, "left", 4));
    }

    [Fact]
    public void InGameTitleStepsRoundResumeOptionsQuit()
    {
        // In Level the ring has three entries, and the start-new-game animation does not play.
        Text title = TitleMenu("Level", "R E S U M E");

        Assert.Equal(new[] { "O P T I O N S", " Q U I T ", "R E S U M E" }, Walk(title, "right", 3));
        Assert.Equal(new[] { " Q U I T ", "O P T I O N S", "R E S U M E" }, Walk(title, "left", 3));
        Assert.False(GameObject.Find("XStartNewGameButton").GetComponent<Animation>().isPlaying);
    }

    [Fact]
    public void OptionRingsShowTheSavedSettingsThroughBack()
    {
        // Sound 2 shows as SOUND FX : OFF. Writing the title directly switches rings. The audio
        // ring runs MUSIC, SOUND FX and B A C K. LOW QUALITY shares a two-entry ring with B A C K,
        // which either arrow reaches in one press.
        PlayerPrefs.SetInt("XMusic", 1);
        PlayerPrefs.SetInt("XSound", 2);
        PlayerPrefs.SetInt("XGraphics", 2);
        Text title = TitleMenu("Level", "A U D I O");

        Assert.Equal(new[] { "GRAPHICS", "B A C K", "A U D I O" }, Walk(title, "right", 3));
        title.text = "MUSIC : ON";
        Assert.Equal(new[] { "SOUND FX : OFF", "B A C K", "MUSIC : ON" }, Walk(title, "right", 3));
        Assert.Equal(new[] { "B A C K", "SOUND FX : OFF", "MUSIC : ON" }, Walk(title, "left", 3));
        title.text = "LOW QUALITY";
        Assert.Equal(new[] { "B A C K", "LOW QUALITY" }, Walk(title, "right", 2));
        Assert.Equal(new[] { "B A C K", "LOW QUALITY" }, Walk(title, "left", 2));
    }

    [Fact]
    public void TerrorsMenuSwapsOptionsScreenPlaysWithoutBannerAndQuits()
    {
        Engine.Scenes.AddRange(new[] { "XTerrorsMainScene", "TerrorsFromThePastScene1" });
        GameObject go = new GameObject("Menu");
        // With XShowBannerOnStart set, the first frame shows a banner, which XPlayGame hides
        // before loading TerrorsFromThePastScene1.
        admobdemo ads = go.AddComponent<admobdemo>();
        ads.XShowBannerOnStart = true;
        XTerrorsMainMenu menu = go.AddComponent<XTerrorsMainMenu>();
        menu.XPlayButton = new GameObject("Play");
        menu.XOptionsButton = new GameObject("Options");
        menu.XQuitButton = new GameObject("Quit");
        menu.XOptionsScreen = new GameObject("Options Screen");
        menu.XOptionsScreen.SetActive(false);
        GameObject[] screen = { menu.XPlayButton, menu.XOptionsButton, menu.XQuitButton, menu.XOptionsScreen };
        Engine.Frame();

        // Options hides the play, options and quit buttons and shows the options screen, and back
        // reverses all four flags.
        menu.XOptionsMenu();
        Assert.Equal(new[] { false, false, false, true }, screen.Select(b => b.activeSelf).ToArray());
        menu.XOptionsScreenBack();
        Assert.Equal(new[] { true, true, true, false }, screen.Select(b => b.activeSelf).ToArray());

        Assert.NotNull(admob.Admob.Instance().bannerSize);
        menu.XPlayGame();
        Assert.Null(admob.Admob.Instance().bannerSize);
        Assert.Equal("TerrorsFromThePastScene1", Application.loadedLevelName);
        menu.XExitGame();
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void RecordsListEveryLevelsSavedTimeAndMoves()
    {
        // Only level 3 has saved values. The other 17 of levels 1 to 18 read back as TIME 00:00
        // and MOVES 0, and each entry ends with a blank line before the closing text.
        PlayerPrefs.SetString("XL3RTime", "01:23");
        PlayerPrefs.SetString("XL3RMoves", "42");
        Text text = new GameObject("Records").AddComponent<Text>();
        text.gameObject.AddComponent<XDisplayRecords>();

        Engine.Frame();

        Assert.StartsWith("LEVEL 1\nTIME 00:00\nMOVES 0\n\nLEVEL 2\n", text.text);
        Assert.Contains("\n\nLEVEL 3\nTIME 01:23\nMOVES 42\n\nLEVEL 4\nTIME 00:00\nMOVES 0\n\n", text.text);
        Assert.EndsWith("LEVEL 18\nTIME 00:00\nMOVES 0\n\nTHANK YOU FOR PLAYING!\n-DORSAVIK T-\n-THE DRADELOR GAMING COMPANY-", text.text);
    }

    [Fact]
    public void HouseZoneShowsTheButtonToThePlayerOnlyAndTheButtonEntersUnlockedHouses()
    {
        Engine.Scenes.AddRange(new[] { "Town", "HouseInteriour1", "scene" });
        // The button starts hidden, and only a collider on an object tagged Player shows it, so
        // the untagged crate leaves it off.
        XEnterHouseButton button = new GameObject("Enter").AddComponent<XEnterHouseButton>();
        button.gameObject.SetActive(false);
        XEnterHouse zone = new GameObject("House").AddComponent<XEnterHouse>();
        zone.XEnterHouseButton = button.gameObject;
        zone.XHouseLockStatusText = Label("Status", "").gameObject;
        zone.XHouseTypeLocal = 2;
        zone.XHouseIdLocal = 7;
        GameObject player = new GameObject("Player");
        player.tag = "Player";

        zone.gameObject.SendMessage("OnTriggerEnter", new GameObject("Crate").AddComponent<BoxCollider>());
        Assert.False(button.gameObject.activeSelf);

        // Entering while locked shows HOUSE LOCKED! and copies type 2, id 7 and the locked flag
        // onto the button. The button then loads nothing.
        zone.XHouseIsLocked = true;
        zone.gameObject.SendMessage("OnTriggerEnter", player.AddComponent<CapsuleCollider>());
        Assert.True(button.gameObject.activeSelf);
        Assert.Equal("HOUSE LOCKED!", zone.XHouseLockStatusText.GetComponent<Text>().text);
        Assert.Equal((2, 7, true), (button.XHouseType, button.XHouseId, button.XHouseLocked));
        button.XEnterHouse();
        Assert.Equal("", Application.loadedLevelName);

        // Leaving hides the button. Re-entering unlocked shows ENTER HOUSE, and the same type-2
        // button loads scene.
        zone.gameObject.SendMessage("OnTriggerExit");
        Assert.False(button.gameObject.activeSelf);
        zone.XHouseIsLocked = false;
        zone.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        Assert.Equal("ENTER HOUSE", zone.XHouseLockStatusText.GetComponent<Text>().text);
        button.XEnterHouse();
        Assert.Equal("scene", Application.loadedLevelName);

        // A fresh button of type 3 loads nothing, so the level stays scene, while type 1 loads
        // HouseInteriour1.
        XEnterHouseButton other = new GameObject("Enter").AddComponent<XEnterHouseButton>();
        other.XHouseType = 3;
        other.XEnterHouse();
        Assert.Equal("scene", Application.loadedLevelName);
        other.XHouseType = 1;
        other.XEnterHouse();
        Assert.Equal("HouseInteriour1", Application.loadedLevelName);
    }

    [Fact]
    public void DoorLoadsTheTownOnAnyTrigger()
    {
        Engine.Scenes.AddRange(new[] { "HouseInteriour1", "TerrorsFromThePastScene1" });
        // The door reacts to an untagged crate, so any collider entering it triggers the load.
        new GameObject("Door").AddComponent<XDoorScript>().gameObject.SendMessage("OnTriggerEnter", new GameObject("Crate").AddComponent<BoxCollider>());
        Assert.Equal("TerrorsFromThePastScene1", Application.loadedLevelName);
    }

    [Fact]
    public void HudQuitShowsAnInterstitialThenLoadsTheMainMenu()
    {
        Engine.Scenes.AddRange(new[] { "XTerrorsMainScene", "TerrorsFromThePastScene1" });
        // The HUD starts from a loaded game scene. Quitting counts one interstitial shown and then
        // lands on XTerrorsMainScene.
        Application.LoadLevel(1);
        GameObject hud = new GameObject("HUD");
        hud.AddComponent<admobdemo>();
        XGameHUD quit = hud.AddComponent<XGameHUD>();
        Engine.Frame();

        quit.XQuitToMainMenu();

        Assert.Equal(1, admob.Admob.Instance().interstitialsShown);
        Assert.Equal("XTerrorsMainScene", Application.loadedLevelName);
    }

    [Fact]
    public void EnemyLogsWhatHitIt()
    {
        // Console output is captured and restored before asserting, so a failed assertion cannot
        // leave the writer redirected. Carriage returns are stripped so the expected text matches
        // either line ending.
        TextWriter output = System.Console.Out;
        StringWriter log = new StringWriter();
        System.Console.SetOut(log);
        GameObject bullet = new GameObject("Bullet");
        bullet.tag = "bullet";
        new GameObject("Enemy").AddComponent<XEnemy>().gameObject.SendMessage("OnCollisionEnter", new Collision(bullet));
        System.Console.SetOut(output);
        Assert.Contains("au au au\nbullet\n", log.ToString().Replace("\r", ""));
    }

    [Fact]
    public void PlatformStartRestoresTimeAndShowsTheJoysticksWhenSet()
    {
        Time.timeScale = 0;
        // The second PlatformDefines has no joysticks, and the frame still runs with both. It
        // restores time scale from 0 to 1 and turns on both joysticks that were set.
        PlatformDefines platform = new GameObject("Platform").AddComponent<PlatformDefines>();
        platform.joy1 = new GameObject("Joy 1");
        platform.joy2 = new GameObject("Joy 2");
        platform.joy1.SetActive(false);
        platform.joy2.SetActive(false);
        PlatformDefines desktop = new GameObject("Desktop").AddComponent<PlatformDefines>();

        Engine.Frame();

        Assert.Equal(1, Time.timeScale);
        Assert.True(platform.joy1.activeSelf && platform.joy2.activeSelf);
    }

    [Fact]
    public void AdmobPlacesTheBannerAndShowsInterstitials()
    {
        admob.Admob plugin = admob.Admob.Instance();
        admobdemo ads = new GameObject("Ads").AddComponent<admobdemo>();
        Engine.Frame();
        // Until a banner is shown, the plugin holds the default banner ID and no banner size.
        Assert.Equal("YOUR_ADMOB_BANNER_UNIT_ID", plugin.bannerID);
        Assert.Null(plugin.bannerSize);

        // Top maps to TOP_CENTER and an empty string to BOTTOM_CENTER, both with the standard
        // Banner size. After hiding, Left leaves the size null, so that position shows nothing.
        ads.XShowBanner("Top");
        Assert.Equal(admob.AdPosition.TOP_CENTER, plugin.bannerPosition);
        ads.XShowBanner("");
        Assert.Equal(admob.AdPosition.BOTTOM_CENTER, plugin.bannerPosition);
        Assert.Same(admob.AdSize.Banner, plugin.bannerSize);
        ads.XHideBanner();
        ads.XShowBanner("Left");
        Assert.Null(plugin.bannerSize);

        // Showing an interstitial counts it and leaves none ready. Clearing the event handler and
        // loading again lets a second show count.
        ads.XShowInterstitial();
        Assert.Equal(1, plugin.interstitialsShown);
        Assert.False(plugin.isInterstitialReady());

        plugin.interstitialEventHandler = null;
        plugin.loadInterstitial();
        ads.XShowInterstitial();
        Assert.Equal(2, plugin.interstitialsShown);
    }

    [Fact]
    public void UnityAdsPauseUntilTheAdIsDoneAndTheStartAdShowsAtOnce()
    {
        adm2 pausing = new GameObject("Ads").AddComponent<adm2>();
        Time.timeScale = 0.5f;

        // ShowAd pauses time at once and counts one show. One frame later the earlier scale of 0.5
        // is back, not 1.
        pausing.ShowAd();
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, UnityEngine.Advertisements.Advertisement.shown);
        Engine.Frame();
        Assert.Equal(0.5f, Time.timeScale);

        // The start-ad component shows its ad on its first frame, bringing the shared count to 2.
        new GameObject("Start Ad").AddComponent<ads>();
        Engine.Frame();
        Assert.Equal(2, UnityEngine.Advertisements.Advertisement.shown);
    }

    [Fact]
    public void PaddleMovesWithinFourteenAndSendsTheBallAwayFromItsCentre()
    {
        mousepaddle paddle = new GameObject("Paddle").AddComponent<mousepaddle>();
        // Starting at 13.9, a full right input clamps the paddle at 14. A full left input then
        // moves it 0.3, to 13.7.
        paddle.transform.position = new Vector3(13.9f, 0, 0);
        Input.SetAxis("Horizontal", 1);
        Engine.Frame();
        Assert.Equal(14, paddle.transform.position.x);
        Input.SetAxis("Horizontal", -1);
        Engine.Frame();
        Assert.Equal(13.7f, paddle.transform.position.x, 4);

        GameObject ball = new GameObject("Ball");
        // The ball sits 2 to the right of the paddle (15.7 minus 13.7). The expected x velocity of
        // 2 equals that offset, while y stays at 5.
        ball.transform.position = new Vector3(15.7f, 1, 0);
        ball.AddComponent<Rigidbody>().velocity = new Vector3(1, 5, 0);
        paddle.gameObject.SendMessage("OnCollisionExit", new Collision(ball));
        AssertNear(new Vector3(2, 5, 0), ball.GetComponent<Rigidbody>().velocity);
    }
}
