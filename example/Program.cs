// The example: plays the portal level on the engine stand-in, doing the host's part (the scene,
// the input and moving the player, since nothing simulates physics) and printing what changes.
using System;
using UnityEngine;

/// <summary>
/// Main runs the built level through Engine.Frame in named steps. Between steps it sets Input axes
/// and buttons, and after each step it prints the player's Rigidbody velocity, position and parent
/// and both surfaces' tints.
/// </summary>
public static class Program
{
    static PortalLevel level;
    /// <summary>
    /// Set once in Main and read by Step, which clears its vertical speed each frame and prints its
    /// velocity.
    /// </summary>
    static Rigidbody body;

    public static void Main()
    {
        level = PortalLevel.Build();
        body = level.player.GetComponent<Rigidbody>();
        // Each input below is cleared right after its step, so the steps that follow run without
        // it.
        Step("start", 2);

        Input.SetAxis("Vertical", 1);
        Step("walk forward", 3);
        Input.SetAxis("Vertical", 0);

        Input.SetButton("Jump", true);
        Step("jump", 1);
        Input.SetButton("Jump", false);

        Input.SetAxis("Mouse X", 30);
        Input.SetAxis("Mouse Y", 10);
        Step("turn the mouse", 1);
        Input.SetAxis("Mouse X", 0);
        Input.SetAxis("Mouse Y", 0);
        // The camera is a child of the player, so these world angles combine the player's rotation
        // with the camera's own local turn.
        Console.WriteLine("  camera turned to " + level.camera.transform.eulerAngles);

        Input.SetAxis("Vertical", 1);
        // The player is placed by hand at rising z, with one frame run at each place. The entrance
        // is a 1-unit cube at z 8, spanning z 7.5 to 8.5, so 7.6 and 8.4 lie inside it.
        foreach (float z in new[] { 5f, 6.5f, 7.6f, 8.4f })
        {
            level.player.transform.position = new Vector3(0, 1, z);
            Step("walk, carried to z " + z, 1);
        }
        Step("after the teleport", 1);
        Input.SetAxis("Vertical", 0);

        // Nothing raises trigger events, so the player is moved onto the level end and
        // OnTriggerEnter is sent by hand with the player's collider.
        level.player.transform.position = level.levelEnd.transform.position;
        level.levelEnd.SendMessage("OnTriggerEnter", level.player.GetComponent<Collider>());
        // A destroyed object equals null, so this shows whether loading the level removed the old
        // scene's player.
        Console.WriteLine("enter the level end: level " + Application.loadedLevel + " \"" + Application.loadedLevelName + "\" loaded, "
            + (level.player == null ? "the old scene is gone" : "the old scene is still there"));
    }

    static void Step(string what, int frames)
    {
        // Read after Main has placed the player, so only movement during these frames counts
        // toward the check below.
        Vector3 before = level.player.transform.position;
        for (int i = 0; i < frames; i++)
        {
            // The floor holds the player up, so it starts each frame with no vertical speed.
            body.velocity = new Vector3(body.velocity.x, 0, body.velocity.z);
            Engine.Frame();
        }
        Transform parent = level.player.transform.parent;
        Console.WriteLine(what + ": velocity " + body.velocity + ", position " + level.player.transform.position
            + ", parent " + (parent == null ? "none" : parent.name)
            + ", tints " + Tint(level.entrance) + " / " + Tint(level.exit));
        // More than 5 units moved within one step is reported as a teleport; the exit stands 20
        // units from the entrance along x.
        if (Vector3.Distance(before, level.player.transform.position) > 5)
            Console.WriteLine("  teleported from " + before + " to " + level.player.transform.position);
    }

    static string Tint(GameObject surface)
    {
        // The alpha of _TintColor on the surface's first material, to two decimals, so 0.5 prints
        // as "0.50".
        return surface.GetComponent<Renderer>().materials[0].GetColor("_TintColor").a.ToString("F2");
    }
}
