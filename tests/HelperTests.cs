using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class HelperTests : SceneTest
{
    [Fact]
    public void ColliderSettingsAreStoredRemovedAndRestoredAsTheSameKind()
    {
        // Radius 0.3 and slope limit 30 are the values the restore must bring back.
        GameObject bot = new GameObject("Bot");
        CharacterController controller = bot.AddComponent<CharacterController>();
        controller.radius = 0.3f;
        controller.slopeLimit = 30;
        bot.AddComponent<CapsuleCollider>();
        CCSettings settings = CCSettingsClass.GetNewCCSettings();

        settings.StoreSettings(bot);
        Engine.Frame();
        Assert.Null(bot.GetComponent<CharacterController>());
        settings.RestoreSettings(bot);
        Assert.Equal((0.3f, 30f), (bot.GetComponent<CharacterController>().radius, bot.GetComponent<CharacterController>().slopeLimit));

        // A lone capsule is stored as a capsule, so its direction 2 returns.
        GameObject capsuleBot = new GameObject("Capsule Bot");
        capsuleBot.AddComponent<CapsuleCollider>().direction = 2;
        CCSettings capsule = new CCSettings();
        capsule.StoreSettings(capsuleBot);
        Engine.Frame();
        Assert.Null(capsuleBot.GetComponent<CapsuleCollider>());
        capsule.RestoreSettings(capsuleBot);
        Assert.Equal(2, capsuleBot.GetComponent<CapsuleCollider>().direction);

        GameObject bare = new GameObject("Bare");
        CCSettings none = new CCSettings();
        none.StoreSettings(bare);
        none.RestoreSettings(bare);
        Assert.Null(bare.GetComponent(typeof(Collider)));
    }

    [Fact]
    public void SortingDirectionsAndChildLookups()
    {
        // The order a, b, C shows that the sort ignores case; by character code, C (67) would come
        // before a (97).
        ArrayList list = new ArrayList { new GameObject("b").transform, new GameObject("C").transform, new GameObject("a").transform };
        Assert.Same(list, ArrayListHelper.SortTransforms(list));
        Assert.Equal(new[] { "a", "b", "C" }, System.Array.ConvertAll(list.ToArray(), t => ((Transform)t).name));

        Assert.Equal(Vector3.back, Enumerations.GetVector3FromDirection(Direction.Backward));
        Assert.Equal(Vector3.left, Enumerations.GetVector3FromDirection(Direction.Left));
        Assert.Equal(Vector3.zero, Enumerations.GetVector3FromDirection(Direction.NAN));

        GameObject root = new GameObject("Root");
        GameObject child = new GameObject("Child");
        child.transform.parent = root.transform;
        child.tag = "Finish";
        Assert.Same(child, GameObjectHelper.FindWithTagInChildren(root, "Finish"));
        Assert.Null(GameObjectHelper.FindWithTagInChildren(root, "Player"));
        // Camera2 is layer 10 on root and child alike; an unknown name sets −1.
        GameObjectHelper.SetAllChildrenToLayer(root, "Camera2");
        Assert.Equal((10, 10), (root.layer, child.layer));
        GameObjectHelper.SetAllChildrenToLayer(root, "No Such Layer");
        Assert.Equal(-1, child.layer);
    }

    [Fact]
    public void FlipNormalsTurnsTheFiltersOwnMeshInsideOut()
    {
        MeshFilter filter = GameObject.CreatePrimitive(PrimitiveType.Cube).GetComponent<MeshFilter>();
        Mesh shared = filter.sharedMesh;
        int[] before = shared.GetTriangles(0);

        // Reading MeshFilter.mesh copies the shared mesh first, so the original cube stays as the
        // reference for the checks below.
        GameObjectHelper.FlipNormals(filter);

        Assert.NotSame(shared, filter.sharedMesh);
        Assert.Equal(-shared.normals[5], filter.sharedMesh.normals[5]);
        int[] after = filter.sharedMesh.GetTriangles(0);
        // Each triangle's first two indices swap, which reverses its winding.
        Assert.Equal((before[0], before[1], before[2]), (after[1], after[0], after[2]));
        GameObjectHelper.FlipNormals(null);
    }

    static void WithCamera()
    {
        MakeCamera();
        new GameObject("GUI").AddComponent<GUIHelper>();
    }

    [Fact]
    public void GuiMeasuresTextAndPlacesLabelsAndTheCursor()
    {
        WithCamera();
        int id = GUIHelper.GetNewWindowID();
        Assert.Equal(id + 1, GUIHelper.GetNewWindowID());
        // Text measures 8 pixels a character by 16 high: Hello is 5 × 8 = 40 wide, Yes is 3 × 8 =
        // 24.
        Assert.Equal(new Vector2(40, 16), GUIHelper.GetTextSize("Hello"));
        Assert.Equal(new Rect(0, 0, 24, 16), GUIHelper.GetButtonRect("Yes"));
        Assert.Equal((24f, 16f), (GUIHelper.GetTextWidth("Yes"), GUIHelper.GetButtonHeight("Yes")));

        Input.mousePosition = new Vector3(100, 700, 0);
        // Mouse y 700 is GUI y 68, so the 10 × 20 texture centred there starts at 95, 58.
        GUIHelper.DrawMouseCenteredTexture(new Texture2D(10, 20));
        // Hi is 16 × 16; centred on 512, 384 it starts at 504, 376, and the y offset of 10 gives
        // 386.
        GUIHelper.DrawCenteredLabel("Hi", 0, 10);
        // Only the rect's size places it: (100 − 16) / 2 = 42, with the rect's 500 position not
        // added.
        GUIHelper.DrawCenteredLabel("Hi", new Rect(500, 500, 100, 100));
        GUIHelper.DrawTopCenteredLabel("Top", new Vector2(0, 5));
        Assert.Equal(new Rect(95, 58, 10, 20), GUI.drawn[0].Key);
        Assert.Equal(new Rect(504, 386, 16, 16), GUI.drawn[1].Key);
        Assert.Equal(new Rect(42, 42, 16, 16), GUI.drawn[2].Key);
        Assert.Equal(new Rect(500, 5, 24, 16), GUI.drawn[3].Key);
        // The items follow the four labels drawn above, so the second item is entry 5.
        GUIHelper.ListBox(4, new[] { "one", "two" });
        Assert.Equal("two", GUI.drawn[5].Value.text);
    }

    [Fact]
    public void GuiBottomRightButtonIsClickedWithinItsRect()
    {
        WithCamera();
        // GUI (1010, 758) lies in the OK rect at (1008, 752, 16, 16), but no button is pressed.
        Input.mousePosition = new Vector3(1010, 10, 0);
        Assert.False(GUIHelper.DrawButtonAtBottomRight("OK"));
        Assert.Equal(new Rect(1024 - 16, 768 - 16, 16, 16), GUI.drawn[0].Key);

        Input.SetMouseButton(0, true);
        Assert.True(GUIHelper.DrawButtonAtBottomRight("OK", Vector2.zero));
        // Shifted 30 pixels, the rect no longer holds x 1010.
        Assert.False(GUIHelper.DrawButtonAtBottomRight("OK", new Vector2(30, 0)));
        GUIStyle icon = new GUIStyle();
        icon.normal.background = new Texture2D(32, 32);
        // The 32 × 32 icon sets the size: 1024 − 32 = 992 and 768 − 32 = 736.
        Assert.True(GUIHelper.DrawButtonAtBottomRight(icon));
        Assert.Equal(new Rect(992, 736, 32, 32), GUI.drawn[3].Key);
    }

    [Fact]
    public void DelayedRepeatButtonFiresOnPressThenWaitsThenRepeats()
    {
        Frames(3);
        Texture2D arrow = new Texture2D(8, 8);
        Input.SetMouseButton(0, true);
        // Polled once a frame while the button is held, it fires on the press, stays quiet for
        // three frames, then fires every frame.
        bool[] fired = new bool[7];
        for (int i = 0; i < fired.Length; i++)
        {
            fired[i] = GUIHelper.DelayedRepeatButton(arrow);
            Engine.Frame();
        }
        Assert.Equal(new[] { true, false, false, false, true, true, true }, fired);
        Input.SetMouseButton(0, false);
        Assert.False(GUIHelper.DelayedRepeatButton(arrow));
    }

    [Fact]
    public void GuiRectsFitTheCameraAndTheMouse()
    {
        WithCamera();
        Assert.Equal(new Rect(0, 0, 1024, 768), GUIHelper.CameraRect());
        Assert.Equal(new Rect(90, 70, 10, 30), GUIHelper.GetBottomRightRect(new Rect(0, 0, 100, 100), new Rect(0, 0, 10, 30)));
        // Rects are pushed back inside: x −5 → 0 and y 700 → 768 − 100 = 668; then x 1000 → 974
        // and y −3 → 0.
        Assert.Equal(new Rect(0, 668, 50, 100), GUIHelper.KeepRectWithinWindow(new Rect(-5, 700, 50, 100)));
        Assert.Equal(new Rect(974, 0, 50, 100), GUIHelper.KeepRectWithinWindow(new Rect(1000, -3, 50, 100)));
        // (1024 − 50) / 2 = 487 and (768 − 100) / 2 = 334.
        Assert.Equal(new Rect(487, 334, 50, 100), GUIHelper.CenterRectOnScreen(new Rect(0, 0, 50, 100)));
        Input.mousePosition = new Vector3(200, 600, 0);
        // The mouse at GUI (200, 168), less half the rect, gives 175, 118.
        Assert.Equal(new Rect(175, 118, 50, 100), GUIHelper.CenterRectOnMouse(new Rect(0, 0, 50, 100)));
        // 4:3 in 1920 × 1080 is bound by height: 1080 × 4 / 3 = 1440 wide; 16:9 on the 1024-wide
        // screen is 1024 × 9 / 16 = 576 high.
        Assert.Equal(new Rect(0, 0, 1440, 1080), GUIHelper.ScaleRectIntoRect(4, 3, new Rect(0, 0, 1920, 1080)));
        Assert.Equal(new Rect(0, 0, 1024, 576), GUIHelper.ScaleRectIntoRect(16, 9));
    }

    [Fact]
    public void FloatFieldShowsTwoDecimalsAndKeepsTheValueForUnparsableText()
    {
        Rect field = new Rect(0, 0, 100, 20);
        Assert.Equal(1.5f, GUIHelper.FloatTextField(field, 1.5f, "speed"));
        Assert.Equal("1.50", GUI.drawn[0].Value.text);

        // With the mouse over the field (GUI y 10), the typed 7 joins the shown 1.50 and is read
        // back as 1.507.
        Input.mousePosition = new Vector3(10, 758, 0);
        Input.inputString = "7";
        Assert.Equal(1.507f, GUIHelper.FloatTextField(field, 1.5f, "speed"), 4);
        Input.inputString = "x";
        // Text that no longer reads as a number gives back the value passed in.
        Assert.Equal(1.5f, GUIHelper.FloatTextField(field, 1.5f, "speed"));
    }

    [Fact]
    public void MaterialHelperReadsAndSetsOnlyPropertiesTheMaterialHas()
    {
        // A new material holds only _Color and _MainTex, so the bump map reads null until it is
        // set.
        Material material = new Material(Shader.Find("Diffuse"));
        Texture2D texture = new Texture2D(2, 2);
        material.SetColor("_Color", Color.blue);

        MaterialHelper.SetMainTexture(material, texture);
        Assert.Same(texture, MaterialHelper.GetMainTexture(material));
        Assert.Equal(Color.blue, MaterialHelper.GetMainColor(material));
        Assert.Null(MaterialHelper.GetBumpMapTexture(material));
        material.SetTexture("_BumpMap", texture);
        material.SetTexture("_LightMap", texture);
        Assert.Same(texture, MaterialHelper.GetBumpMapTexture(material));
        Assert.Same(texture, MaterialHelper.GetLightmapTexture(material));

        // A null material gives (−1, −1, −1, −1), has no properties, and takes a texture without
        // throwing.
        Assert.Equal(new Color(-1, -1, -1, -1), MaterialHelper.GetMainColor(null));
        Assert.False(MaterialHelper.HasMainTextureProperty(null) || MaterialHelper.HasLightMapProperty(null));
        MaterialHelper.SetMainTexture(null, texture);
    }

    [Fact]
    public void RangesClampAndHexReadsUpperCaseOnly()
    {
        // (3 − 2) / (6 − 2) = 0.25; outside 2..6 the result clamps to 0 or 1.
        Assert.Equal((0f, 1f, 0.25f), (MathHelper.GetRangePercentage(2, 6, 1), MathHelper.GetRangePercentage(2, 6, 7), MathHelper.GetRangePercentage(2, 6, 3)));
        Assert.Equal((0f, 1f), (MathHelper.GetSmoothRangePercentage(2, 6, 1), MathHelper.GetSmoothRangePercentage(2, 6, 7)));
        Assert.Equal(0.5f, MathHelper.GetSmoothRangePercentage(2, 6, 4), 4);
        // This matches (1 − cos(π × 0.25)) / 2 ≈ 0.1464, an ease that gives 0.5 at the midpoint.
        Assert.Equal(0.1464f, MathHelper.GetSmoothRangePercentage(2, 6, 3), 4);

        // Only 0–9 and upper-case A–F are read; f and G give −1.
        Assert.Equal((9, 15, -1, -1), (MathHelper.ReadHexCharValue('9'), MathHelper.ReadHexCharValue('F'), MathHelper.ReadHexCharValue('f'), MathHelper.ReadHexCharValue('G')));
        Color color = MathHelper.ReadHexColor("FF8000");
        // Hex 80 is 128, and six digits leave alpha at 0.
        Assert.Equal((1f, 128 / 255f, 0f, 0f), (color.r, color.g, color.b, color.a));
    }

    [Fact]
    public void MouseIsWithinARectOnlyInsideItsEdges()
    {
        MakeCamera();
        new GameObject("Mouse").AddComponent<MouseHelper>();
        // Mouse GUI (50, 50) is inside 40..60, but it sits on the left edge of the rect at x 50,
        // which counts as outside.
        Input.mousePosition = new Vector3(50, 718, 0);
        Assert.True(MouseHelper.IsMouseWithinRect(new Rect(40, 40, 20, 20)));
        Assert.False(MouseHelper.IsMouseWithinRect(new Rect(50, 40, 20, 20)));
        Assert.True(MouseHelper.IsMouseWithinWindow());
        Input.mousePosition = new Vector3(-1, 10, 0);
        Assert.False(MouseHelper.IsMouseWithinWindow());
    }

    [Fact]
    public void ParseToolsReadTaggedValuesAndVariables()
    {
        System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
        // Under de-DE the decimal mark is a comma, yet 2.5 still reads with a point, so parsing
        // ignores the current culture.
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        Assert.Equal(9, ParseTools.GetIntData("<level>9</level>"));
        Assert.Equal("plain", ParseTools.GetData("plain"));
        Assert.Equal(2.5f, ParseTools.GetFloatData("<f>2.5</f>"));
        Assert.Equal(new Vector2(1, 2), ParseTools.GetVector2Data("<v>1 2</v>"));
        Assert.Equal(new Vector3(1, 2, 3), ParseTools.GetVector3Data("<v>1,2,3</v>", ","));
        Assert.Equal(new Color(1, 0, 0), ParseTools.GetColorData("<c>1 0 0</c>"));
        Assert.Equal(new Color(1, 0, 0, 0.5f), ParseTools.GetColorData("<c>1 0 0 0.5</c>"));
        // Two parts are too few and give black.
        Assert.Equal(Color.black, ParseTools.GetColorData("<c>1 0</c>"));
        System.Globalization.CultureInfo.CurrentCulture = culture;

        // The value runs from the first = after the name, so key=b=c gives b=c; a missing name
        // gives an empty string.
        Assert.Equal("b=c", ParseTools.ReadVariable("key", "<tag>x=1 key=b=c</tag>"));
        Assert.Equal("1", ParseTools.ReadVariable("x", "<tag>x=1 key=b=c</tag>"));
        Assert.Equal("", ParseTools.ReadVariable("y", "<tag>x=1</tag>"));
        // The name is passed with its =, and the quotes are dropped.
        Assert.Equal("Bob", ParseTools.ReadStringVariable("name=", "<p name=\"Bob\" />"));
    }

    [Fact]
    public void ParticleAnimatorSettingsAreCopiedAcross()
    {
        GameObject source = new GameObject("Source");
        ParticleAnimator animator = source.AddComponent<ParticleAnimator>();
        animator.damping = 0.4f;
        animator.force = Vector3.up;
        animator.colorAnimation = new[] { Color.blue };
        ParticleAnimator copy = new GameObject("Copy").AddComponent<ParticleAnimator>();

        // Null is returned, yet the settings arrive; a source without an animator also gives null.
        Assert.Null(ParticlesHelper.CopyParticleAnimator(source, copy.gameObject));

        Assert.Equal((0.4f, Vector3.up, Color.blue), (copy.damping, copy.force, copy.colorAnimation[0]));
        Assert.Null(ParticlesHelper.CopyParticleAnimator(new GameObject("None"), copy.gameObject));
    }

    static GameObject Floor(float top, bool trigger = false)
    {
        // The floor is 0.1 thick and centred at top − 0.05, so its upper face is at top.
        GameObject floor = GameObject.CreatePrimitive(PrimitiveType.Cube);
        floor.transform.position = new Vector3(0, top - 0.05f, 0);
        floor.transform.localScale = new Vector3(10, 0.1f, 10);
        floor.GetComponent<Collider>().isTrigger = trigger;
        return floor;
    }

    [Fact]
    public void VerticalPositionsWalkDownThroughStackedFloorsAndSkipTriggers()
    {
        Floor(0);
        Floor(1.5f);
        Floor(6);
        // Results lie 0.01 below the found floor's top: tops 0, 1.5 and 6 give −0.01, 1.49 and
        // 5.99.
        Assert.Equal(-0.01f, PhysicsHelper.FindClosestVerticalPosition(Vector3.zero, Vector3.zero).y, 4);
        Assert.Equal(5.99f, PhysicsHelper.FindClosestVerticalPosition(Vector3.zero, new Vector3(0, 5, 0)).y, 4);
        // The floor 1.5 above the nearest one wins within 2.
        Assert.Equal(1.49f, PhysicsHelper.FindClosestVerticalPosition(Vector3.zero, Vector3.zero, 2, Physics.DefaultRaycastLayers).y, 4);
        // Within 1, the floor 1.5 above is out of reach.
        Assert.Equal(-0.01f, PhysicsHelper.FindClosestVerticalPosition(Vector3.zero, Vector3.zero, 1, Physics.DefaultRaycastLayers).y, 4);
        // The floor chosen by that rule, 2.01 away, is nearer than the top one, 2.49 away.
        Assert.Equal(1.49f, PhysicsHelper.FindClosestVerticalPosition(Vector3.zero, new Vector3(0, 3.5f, 0), 2, Physics.DefaultRaycastLayers).y, 4);

        Floor(3, true);
        // The trigger at 3 is passed over, and the 1.5 floor's top comes back without the 0.01.
        Assert.Equal(1.5f, PhysicsHelper.FindVerticalPositionBelowPoint(new Vector3(0, 4, 0)).y, 4);
        // x 20 is past the floors' half-width of 5, so with nothing below, the point returns
        // unchanged.
        Assert.Equal(new Vector3(20, 4, 0), PhysicsHelper.FindVerticalPositionBelowPoint(new Vector3(20, 4, 0)));
    }

    [Fact]
    public void CameraRayHitsWhatIsUnderTheMouseAndVelocityConvertsToLocalAxes()
    {
        MakeCamera();
        new GameObject("Physics").AddComponent<PhysicsHelper>();
        GameObject wall = GameObject.CreatePrimitive(PrimitiveType.Cube);
        wall.transform.position = new Vector3(0, 0, 5);
        // The centre pixel's ray goes straight ahead and meets the near face 5 − 0.5 = 4.5 away.
        Assert.Same(wall.GetComponent<Collider>(), PhysicsHelper.CastRayFromCamera(new Vector3(512, 384, 0)).collider);
        Assert.Equal(4.5f, PhysicsHelper.CastRayFromCamera(new Vector3(512, 384, 0)).distance, 4);
        // By Camera.ScreenPointToRay, the corner ray runs tan 30° × 1024 / 768 ≈ 0.77 sideways per
        // unit forward, about 3.5 off at z 4.5, past the 0.5 half-width.
        Assert.Null(PhysicsHelper.CastRayFromCamera(new Vector3(0, 0, 0)).collider);

        Rigidbody body = new GameObject("Body").AddComponent<Rigidbody>();
        body.transform.rotation = Quaternion.Euler(0, 90, 0);
        // Turned 90° about y, local (0, 0, 2) is world (2, 0, 0); a null body reads as zero.
        PhysicsHelper.SetLocalVelocity(body, new Vector3(0, 0, 2));
        AssertNear(new Vector3(2, 0, 0), body.velocity);
        AssertNear(new Vector3(0, 0, 2), PhysicsHelper.GetLocalVelocity(body));
        Assert.Equal(Vector3.zero, PhysicsHelper.GetLocalVelocity(null));
    }

    /// <summary>
    /// Exposes the protected audioSource and leaves Debugger and Initialize empty.
    /// </summary>
    class Scene : RequiredGameObjects
    {
        public AudioSource Audio { get { return audioSource; } }
        protected override void Debugger() { }
        protected override void Initialize() { }
    }

    [Fact]
    public void RequiredObjectsTakeTheCameraBlurAndTheirAudio()
    {
        BlurOptimized blur = MakeCamera().AddComponent<BlurOptimized>();
        GameObject go = new GameObject("Scene");
        AudioSource audio = go.AddComponent<AudioSource>();
        Scene scene = go.AddComponent<Scene>();
        // Adding Scene picks up the camera's blur and the AudioSource on its own object.
        Assert.Same(blur, scene.cameraBlur);
        Assert.Same(audio, scene.Audio);
    }
}
