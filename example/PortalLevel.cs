using UnityEngine;

/// <summary>
/// The portal level, built in code as its scene would hold it: a player with a camera on a floor,
/// a 1-unit entrance facing the player and an exit 20 units to the side, a sky and a level end beyond the
/// exit.
/// </summary>
public class PortalLevel
{
    public GameObject camera, player, floor, entrance, exit, levelEnd;
    public Portal portal;

    public static PortalLevel Build()
    {
        PortalLevel level = new PortalLevel();
        Engine.Scenes.AddRange(new[] { "Portal Level 1", "Portal Level 2" });
        Application.LoadLevel(0);

        level.camera = new GameObject("Main Camera");
        level.camera.tag = "MainCamera";
        level.camera.AddComponent<Camera>();
        level.camera.AddComponent<AudioListener>();
        level.camera.AddComponent<NewMouseLook>();

        level.floor = GameObject.CreatePrimitive(PrimitiveType.Cube);
        level.floor.name = "Floor";
        level.floor.transform.position = new Vector3(0, -0.5f, 0);
        level.floor.transform.localScale = new Vector3(60, 1, 60);

        level.player = new GameObject("Player");
        level.player.tag = "Player";
        level.player.transform.position = new Vector3(0, 1, 0);
        level.player.AddComponent<CapsuleCollider>();
        level.player.AddComponent<PortalFPSWalker>();
        level.camera.transform.parent = level.player.transform;
        level.camera.transform.localPosition = new Vector3(0, 0.6f, 0);

        level.entrance = PortalSurface("Entrance", new Vector3(0, 1, 8), 180);
        level.exit = PortalSurface("Exit", new Vector3(20, 1, 8), 0);
        level.portal = new GameObject("Portal").AddComponent<Portal>();
        level.portal.entrance = level.entrance;
        level.portal.exit = level.exit;

        // Inactive until bg is set, as a scene sets its fields before Awake.
        GameObject sky = new GameObject("Level Settings");
        sky.SetActive(false);
        sky.AddComponent<LevelSettings>().bg = new Texture2D(4, 4);
        sky.SetActive(true);

        level.levelEnd = new GameObject("LevelEnd");
        level.levelEnd.transform.position = new Vector3(20, 1, 14);
        level.levelEnd.AddComponent<BoxCollider>().isTrigger = true;
        level.levelEnd.AddComponent<LevelEnd>();
        return level;
    }

    static GameObject PortalSurface(string name, Vector3 position, float turn)
    {
        GameObject surface = GameObject.CreatePrimitive(PrimitiveType.Cube);
        surface.name = name;
        surface.transform.position = position;
        surface.transform.rotation = Quaternion.Euler(0, turn, 0);
        return surface;
    }
}
