/*
 * Tests for a first-person portal game: a walker that drives a Rigidbody from input, a game
 * controller for gravity and the cursor, portals that render and teleport the player, level-end
 * triggers and buttons that load scenes, a sky sphere and mouse look. Each test builds objects in
 * an empty scene, steps Engine.Frame or sends messages, and checks the resulting state. Frames are
 * fixed 0.02 steps with gravity 9.81, which the expected velocities below are traced from. Walker
 * and PortalLevel.Build supply the scenes most tests start from.
 */
using UnityEngine;
using Xunit;

public class PortalTests : SceneTest
{
    /// <summary>
    /// Builds a 20 by 20 floor whose top face lies at y = 0, since a one-unit-thick cube is centred
    /// at -0.5. It also builds a player with the "Player" tag and a capsule at the given height,
    /// and returns only the player.
    /// </summary>
    static GameObject Walker(float height)
    {
        GameObject floor = GameObject.CreatePrimitive(PrimitiveType.Cube);
        floor.name = "Floor";
        floor.transform.position = new Vector3(0, -0.5f, 0);
        floor.transform.localScale = new Vector3(20, 1, 20);
        GameObject player = new GameObject("Player");
        player.tag = "Player";
        player.transform.position = new Vector3(0, height, 0);
        player.AddComponent<CapsuleCollider>();
        return player;
    }

    [Fact]
    public void WalkerMovesByInputOnlyWhenGroundedAndAddsGravityEveryStep()
    {
        GameObject player = Walker(1);
        // Adding FPSWalker must also add the Rigidbody, because the next lines read one that the
        // test never adds.
        FPSWalker walker = player.AddComponent<FPSWalker>();
        walker.speed = 25;
        Rigidbody body = player.GetComponent<Rigidbody>();
        Assert.True(body.freezeRotation);
        Assert.False(body.useGravity);
        Input.SetAxis("Vertical", 1);

        // On the first frame only gravity acts (-9.81 * 0.02 = -0.1962), even though input is
        // held. The player is also parented to the floor it stands on.
        Engine.Frame();
        AssertNear(new Vector3(0, -9.81f * 0.02f, 0), body.velocity);
        Assert.Equal("Floor", player.transform.parent.name);

        // Forward speed rises by at most 10 per step and is clamped at speed 25 (10, 20, 25).
        // Gravity keeps accumulating while grounded: after four steps y is -0.7848.
        Engine.Frame();
        Assert.Equal(10, body.velocity.z, 3);
        Engine.Frame();
        Assert.Equal(20, body.velocity.z, 3);
        Engine.Frame();
        Assert.Equal(25, body.velocity.z, 3);
        Assert.Equal(-4 * 9.81f * 0.02f, body.velocity.y, 3);

        // The jump adds sqrt(2 * 2 * 9.81) ≈ 6.264 to the five steps of accumulated gravity
        // (-0.981), which gives ≈ 5.283.
        Input.SetButton("Jump", true);
        Engine.Frame();
        Assert.Equal(Mathf.Sqrt(2 * 2 * 9.81f) - 5 * 9.81f * 0.02f, body.velocity.y, 3);

        // Lifting the player off the floor clears its parent. Once airborne, releasing the input
        // leaves z at 25, because input steers only when grounded.
        player.transform.position = new Vector3(0, 3, 0);
        Engine.Frame();
        Assert.Null(player.transform.parent);
        Input.SetAxis("Vertical", 0);
        Engine.Frame();
        Assert.Equal(25, body.velocity.z, 3);
    }

    [Fact]
    public void PortalWalkerAddsOnePortalGame()
    {
        // Only the first PortalFPSWalker adds a PortalGame. The second finds PortalGame.instance
        // already set and adds none.
        GameObject player = Walker(1);
        player.AddComponent<PortalFPSWalker>();
        GameObject other = new GameObject("Other");
        other.AddComponent<PortalFPSWalker>();

        Assert.Same(player.GetComponent<PortalGame>(), PortalGame.instance);
        Assert.Null(other.GetComponent<PortalGame>());
    }

    /// <summary>
    /// Press and release are split over two frames, so a toggle sees exactly one press.
    /// </summary>
    static void RightClick()
    {
        Input.SetMouseButton(1, true);
        Engine.Frame();
        Input.SetMouseButton(1, false);
        Engine.Frame();
    }

    [Fact]
    public void PortalGameResetsGravityPlacesLevelEndsAndDrawsATogglableCursor()
    {
        // Gravity is zeroed first, so the check right after AddComponent shows PortalGame restores
        // it before any frame runs.
        Physics.gravity = Vector3.zero;
        GameObject levelEnd = new GameObject("LevelEnd");
        levelEnd.transform.position = new Vector3(4, 0, 2);
        GameObject notEnd = new GameObject("LevelEnd 2");
        PortalGame game = new GameObject("Game").AddComponent<PortalGame>();
        AssertNear(new Vector3(0, -9.81f, 0), Physics.gravity);
        Input.mousePosition = new Vector3(100, 200, 0);

        // After a frame, a "LevelEnd(Clone)" is placed as a child at the LevelEnd position.
        // "LevelEnd 2" gets nothing, so only the exact name matches.
        Engine.Frame();

        Transform placed = levelEnd.transform.FindChild("LevelEnd(Clone)");
        AssertNear(new Vector3(4, 0, 2), placed.position);
        Assert.Single(notEnd.GetComponentsInChildren(typeof(Transform)));
        Assert.True(Screen.lockCursor);
        Rect cursor = GUI.drawn[0].Key;
        // The cursor box is 16 pixels with GUI y counted from the top of a 768-high screen. Mouse
        // (100, 200) gives x = 100 - 8 + 6 = 98 and y = 768 - 200 - 8 + 9 = 569.
        Assert.Equal(new Rect(100 - 8 + 6, 768 - 200 - 8 + 9, 16, 16), cursor);

        // A right-click unlocks the cursor, and an idle frame does not relock it. A second click
        // relocks it, and quitting unlocks it again.
        RightClick();
        Assert.False(Screen.lockCursor);
        Engine.Frame();
        Assert.False(Screen.lockCursor);
        RightClick();
        Assert.True(Screen.lockCursor);
        Application.Quit();
        Assert.False(Screen.lockCursor);
    }

    [Fact]
    public void PortalStartMakesLayersBlackCopiesTheSharedCameraAndMaterials()
    {
        // One frame runs the portals' Start, which puts both portals on Camera1 and removes their
        // colliders.
        PortalLevel level = PortalLevel.Build();
        Engine.Frame();

        Assert.Equal(LayerMask.NameToLayer("Camera1"), level.entrance.layer);
        Assert.Equal(LayerMask.NameToLayer("Camera1"), level.exit.layer);
        Assert.Null(level.entrance.GetComponent<Collider>());
        Assert.Null(level.exit.GetComponent<Collider>());
        // The black copies are the clones on layer 10; there must be exactly two, and copies[1] is
        // the one parented to the exit.
        GameObject[] copies = System.Array.FindAll((GameObject[])Object.FindObjectsOfType(typeof(GameObject)), go => go.name.EndsWith("(Clone)") && go.layer == 10);
        Assert.Equal(2, copies.Length);
        foreach (GameObject copy in copies)
        {
            Material black = copy.GetComponent<Renderer>().material;
            Assert.Equal("Diffuse", black.shader.name);
            Assert.Equal(Color.black, ((Texture2D)black.mainTexture).GetPixel(0, 0));
            Assert.Null(copy.GetComponent<Collider>());
        }
        Assert.Same(level.exit.transform, copies[1].transform.parent);

        // The portal camera copies the main camera without its tag, AudioListener or NewMouseLook,
        // so Camera.main stays the level camera. Its culling mask hides layer 9 only.
        GameObject portalCamera = GameObject.Find("Entrance Camera");
        Assert.Equal("Untagged", portalCamera.tag);
        Assert.Null(portalCamera.GetComponent<AudioListener>());
        Assert.Null(portalCamera.GetComponent<NewMouseLook>());
        Assert.Equal(~(1 << 9), portalCamera.GetComponent<Camera>().cullingMask);
        Assert.Same(level.camera.GetComponent<Camera>(), Camera.main);
        Assert.NotNull(GameObject.Find("Sphere").GetComponent<Renderer>().sharedMaterial.mainTexture);
        Assert.Null(level.floor.GetComponent<Renderer>().sharedMaterial.mainTexture);
        // The entrance draws an Alpha Blended material first and a DepthMask material second.
        Material[] materials = level.entrance.GetComponent<Renderer>().materials;
        Assert.Equal(new[] { "Alpha Blended", "DepthMask" }, System.Array.ConvertAll(materials, m => m.shader.name));
    }

    [Fact]
    public void PortalTintsByDistanceAndShowsTheViewFromTheOtherPortal()
    {
        PortalLevel level = PortalLevel.Build();
        // The player stands 3.75 in front of the entrance. There the entrance tint alpha is 0.5,
        // while the farther exit stays fully opaque at 1.
        level.player.transform.position = new Vector3(0, 1, 8 - 3.75f);
        Engine.Frame();

        Assert.Equal(0.5f, level.entrance.GetComponent<Renderer>().materials[0].GetColor("_TintColor").a, 3);
        Assert.Equal(1, level.exit.GetComponent<Renderer>().materials[0].GetColor("_TintColor").a, 3);
        // The camera 3.75 in front of the entrance looks out of the exit from 3.75 behind it.
        Transform portalCamera = GameObject.Find("Entrance Camera").transform;
        AssertNear(new Vector3(20, 1.6f, 8 - 3.75f), portalCamera.position);
        AssertNear(level.camera.transform.forward, portalCamera.forward);
    }

    [Fact]
    public void CrossingTheEntranceFrontToBackTeleportsToTheExitKeepingVelocity()
    {
        PortalLevel level = PortalLevel.Build();
        Rigidbody body = level.player.GetComponent<Rigidbody>();
        // One frame in front of the entrance records the player's side. Then the player is moved
        // across the plane and LateUpdate is sent directly, with no physics step between.
        level.player.transform.position = new Vector3(0, 1, 7.6f);
        Engine.Frame();
        Physics.gravity = Vector3.zero;
        body.velocity = new Vector3(0, 0, 3);

        level.player.transform.position = new Vector3(0, 1, 8.4f);
        level.portal.gameObject.SendMessage("LateUpdate");

        // Teleporting adds the entrance-to-exit offset (+20 in x) and zeroes velocity at once.
        // Gravity is set along the player's down axis, and the next frame restores the kept z
        // velocity of 3.
        AssertNear(new Vector3(20, 1, 8.4f), level.player.transform.position);
        AssertNear(Vector3.zero, body.velocity);
        AssertNear(level.player.transform.up * -9.81f, Physics.gravity);
        Engine.Frame();
        Assert.Equal(3, body.velocity.z, 3);
    }

    [Fact]
    public void OnlyAFrontToBackCrossingInsideThePortalTeleportsThroughEitherPortal()
    {
        PortalLevel level = PortalLevel.Build();
        Transform player = level.player.transform;

        // Beside the entrance: across its plane but outside its bounds.
        player.position = new Vector3(1.5f, 1, 7.6f);
        Engine.Frame();
        player.position = new Vector3(1.5f, 1, 8.4f);
        Engine.Frame();
        AssertNear(new Vector3(1.5f, 1, 8.4f), player.position);

        // Back to front through the entrance.
        player.position = new Vector3(0, 1, 8.4f);
        Engine.Frame();
        player.position = new Vector3(0, 1, 7.6f);
        Engine.Frame();
        AssertNear(new Vector3(0, 1, 7.6f), player.position);

        // Front to back through the exit, which faces +z.
        player.position = new Vector3(20, 1, 8.4f);
        Engine.Frame();
        player.position = new Vector3(20, 1, 7.6f);
        Engine.Frame();
        // The exit faces +z, so going from z 8.4 to 7.6 there is front to back and lands at the
        // entrance with the offset reversed.
        AssertNear(new Vector3(0, 1, 7.6f), player.position);

        // Near both portals: in front of the entrance and behind the exit.
        level.exit.transform.position = new Vector3(4, 1, 9);
        Engine.Frame();
        player.position = new Vector3(0, 1, 8.4f);
        Engine.Frame();
        AssertNear(new Vector3(4, 1, 9.4f), player.position);
    }

    [Fact]
    public void LevelEndLoadsTheNextLevelForThePlayerOnlyAndWrapsAfterTheLast()
    {
        Engine.Scenes.AddRange(new[] { "One", "Two" });
        GameObject player = new GameObject("Player");
        player.tag = "Player";
        Collider playerCollider = player.AddComponent<CapsuleCollider>();
        GameObject end = new GameObject("LevelEnd");
        end.AddComponent<LevelEnd>();

        // A non-player collider loads nothing and leaves the end object alive.
        end.SendMessage("OnTriggerEnter", new GameObject("Crate").AddComponent<BoxCollider>());
        Assert.Equal(0, Application.loadedLevel);
        Assert.True(end);

        // The player loads the next scene, index 1 ("Two"), and the LevelEnd is destroyed, so its
        // bool test is false.
        end.SendMessage("OnTriggerEnter", playerCollider);
        Assert.Equal("Two", Application.loadedLevelName);
        Assert.False(end);

        GameObject keptPlayer = new GameObject("Player");
        keptPlayer.tag = "Player";
        GameObject lastEnd = new GameObject("LevelEnd");
        lastEnd.AddComponent<LevelEnd>();
        // From the last scene, index 1, the next level wraps to index 0, "One".
        lastEnd.SendMessage("OnTriggerEnter", keptPlayer.AddComponent<CapsuleCollider>());
        Assert.Equal("One", Application.loadedLevelName);
    }

    [Fact]
    public void LevelButtonShowsItsNumberAndLoadsTheLevelAfterIt()
    {
        // The button named "3" shows its name in the child TextMesh after a frame. A click loads
        // build index 3 + 1 = 4.
        Engine.Scenes.AddRange(new[] { "Menu", "1", "2", "3", "4" });
        GameObject button = new GameObject("3");
        button.AddComponent<LevelButton>();
        GameObject label = new GameObject("Text");
        label.transform.parent = button.transform;
        TextMesh text = label.AddComponent<TextMesh>();

        Engine.Frame();
        Assert.Equal("3", text.text);

        button.SendMessage("OnMouseDown");
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void LevelSettingsBuildsAnInwardSkyWhoseCameraTurnsWithTheViewWithoutMoving()
    {
        GameObject camera = MakeCamera();
        // Inactive until bg is set, as a scene sets its fields before Awake.
        GameObject settings = new GameObject("Settings");
        settings.SetActive(false);
        Texture2D sky = new Texture2D(4, 4);
        settings.AddComponent<LevelSettings>().bg = sky;
        settings.SetActive(true);

        // The sky sphere lies on the BGCamera layer with the given texture, and its child camera
        // renders layer 8 only.
        GameObject sphere = GameObject.Find("Sphere");
        Transform bgCamera = sphere.transform.FindChild("BG Camera");
        Assert.Equal(LayerMask.NameToLayer("BGCamera"), sphere.layer);
        Assert.Same(sky, sphere.GetComponent<Renderer>().sharedMaterial.mainTexture);
        Assert.Equal(1 << 8, bgCamera.GetComponent<Camera>().cullingMask);
        Mesh mesh = sphere.GetComponent<MeshFilter>().mesh;
        // Stepping vertex 20 by 0.1 along its normal brings it inside radius 0.5, so the normals
        // point inward and the sky is seen from within.
        Assert.True(Vector3.Distance(mesh.vertices[20] + mesh.normals[20] * 0.1f, Vector3.zero) < 0.5f);

        camera.transform.position = new Vector3(5, 5, 5);
        camera.transform.rotation = Quaternion.Euler(10, 40, 0);
        // After a frame the sphere has no collider. The sky camera takes the main camera's facing
        // but stays at the origin.
        Engine.Frame();

        Assert.Null(sphere.GetComponent<Collider>());
        AssertNear(camera.transform.forward, bgCamera.forward);
        AssertNear(Vector3.zero, bgCamera.position);
    }

    [Fact]
    public void MouseLookTurnsAboutUpAndRight()
    {
        GameObject camera = MakeCamera();
        camera.AddComponent<NewMouseLook>();
        // Mouse X 30 yaws 30 degrees about up. Mouse Y 10 pitches up by 10, which reads as 350 on
        // the x Euler angle.
        Input.SetAxis("Mouse X", 30);
        Input.SetAxis("Mouse Y", 10);

        Engine.Frame();

        AssertNear(new Vector3(350, 30, 0), camera.transform.eulerAngles);
    }
}
