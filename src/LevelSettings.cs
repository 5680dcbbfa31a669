/*
 * On awake, builds a background from an inverted sphere textured with bg and a child camera that
 * renders only the BGCamera layer, with a MatchRotation component pointed at the main camera's
 * transform.
 */
using UnityEngine;

public class LevelSettings : Base
{
    public Texture2D bg;

    public override void NewAwake()
    {
        GameObject sphere = GameObjectHelper.CreateInvertedSphere();
        Renderer rend = sphere.GetComponent<Renderer>();
        GameObject cameraGO = new GameObject("BG Camera");
        Camera cameraC = cameraGO.AddComponent<Camera>();

        rend.material.mainTexture = bg;
        cameraGO.transform.parent = sphere.transform;

        MatchRotation rotateC = cameraC.gameObject.AddComponent<MatchRotation>();
        rotateC.matchThisTFM = mainCameraTFM;

        int layer = LayerMask.NameToLayer("BGCamera");
        sphere.layer = layer;
        // The camera's mask holds only the sphere's layer bit.
        cameraC.cullingMask = 1 << LayerMask.NameToLayer("BGCamera");

    }
}
