/*
 * Links an entrance and an exit surface. As the player nears either one, that surface's black tint
 * follows the distance, a portal camera shared by all portals is posed at the other surface to
 * match the main camera, and a front-to-back crossing teleports the player out of the other side
 * with velocity and gravity turned to match. NewStart sets up the frames, materials, black copies
 * and the camera. LateUpdate then handles both surfaces and records the player's position for the
 * next frame's crossing test.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Portal : Base
{
    public static Camera portalCamera = null;
    public static GameObject portalCameraGO = null;
    public static Transform portalCameraTFM = null;
    public static List<GameObject> portalObjects = new List<GameObject>();
    private const float minFadeDistance = 2.5f;
    private const float maxFadeDistance = 5.0f;
    private const float gravity = -9.81f;

    public GameObject entrance;
    private Transform entranceTFM;
    private Renderer entranceRen;

    public GameObject exit;
    private Transform exitTFM;
    private Renderer exitRen; 
   
    public float portalSize = 1.0f; 

    private Vector3[] prevPlayerLocalPosition = new Vector3[2];
    private Vector3 prevPosition = Vector3.zero;

    public override void NewStart()
    {
        

        GameObject exitTFMGO = new GameObject("Exit TFM");        

        int layer = LayerMask.NameToLayer("Camera1");
        exit.layer = layer;
        entrance.layer = layer;
        
        entranceTFM = entrance.transform;
        exitTFM = exitTFMGO.transform;

        exitTFM.parent = exit.transform;
        exitTFM.rotation = exit.transform.rotation;
        // exitTFM sits at the exit, turned 180 degrees about its up axis, so exitTFM-local (x, y,
        // z) is exit-local (-x, y, -z); teleports and the portal camera use this flipped frame.
        exitTFM.Rotate(Vector3.up * 180);
        exitTFM.localPosition = Vector3.zero;

        entranceRen = entrance.GetComponent<Renderer>();
        exitRen = exit.GetComponent<Renderer>();

        // The copies are made before the colliders are removed and the materials replaced below,
        // so MakeBlackPortals deletes the copies' own colliders.
        MakeBlackPortals();

        if (entrance.GetComponent<Collider>() != null)
            Destroy(entrance.GetComponent<Collider>());

        if (exit.GetComponent<Collider>() != null)
            Destroy(exit.GetComponent<Collider>());

        // Only the first NewStart to find no portal camera clones the main camera; every later
        // Portal reuses that one.
        if (portalCameraGO == null)
        {
            portalCameraGO = Instantiate(mainCameraGO) as GameObject;
            portalCameraGO.name = "Entrance Camera";
            portalCameraGO.tag = "Untagged";

            portalCameraTFM = portalCameraGO.transform;
            portalCamera = portalCameraGO.GetComponent<Camera>();
            portalCamera.depth = 0;
            Destroy (portalCameraGO.GetComponent<AudioListener>());
            Destroy (portalCameraGO.GetComponent<NewMouseLook>());
            // The mask hides layer Camera1, where the real entrance and exit sit, while the black
            // copies on Camera2 stay visible to it.
            portalCamera.cullingMask = ~(1 << LayerMask.NameToLayer("Camera1"));
        }

        entranceRen.materials = GetPortalMaterials();
        exitRen.materials = GetPortalMaterials();

        prevPosition = mainPlayerTFM.position;
    }
    private Material[] GetPortalMaterials()
    {
        Material[] myMaterials = new Material[2];
        myMaterials[0] = new Material(Shader.Find("Alpha Blended"));
        myMaterials[1] = new Material(Shader.Find("DepthMask"));
        myMaterials[0].SetColor("_TintColor", new Color(0, 0, 0, 0)); //start out black

        return myMaterials;
    }
    private void MakeBlackPortals()
    {
        GameObject blackPortalEntrance = Instantiate(entrance, entranceTFM.position, entranceTFM.rotation) as GameObject;
        GameObject blackPortalExit = Instantiate(exit, exit.transform.position, exit.transform.rotation) as GameObject;

        Destroy(blackPortalEntrance.GetComponent<Collider>());
        Destroy(blackPortalExit.GetComponent<Collider>());
        blackPortalEntrance.layer = blackPortalExit.layer = LayerMask.NameToLayer("Camera2");

        Material mat1 = blackPortalEntrance.GetComponent<Renderer>().material;
        Shader diffuseShader = Shader.Find("Diffuse");
        blackPortalExit.GetComponent<Renderer>().material.shader = diffuseShader;
        mat1.shader = diffuseShader;

        Texture mainTex = Texture2DHelper.GetBlackImage();
        blackPortalExit.GetComponent<Renderer>().material.mainTexture = mainTex;
        mat1.mainTexture = mainTex;

        blackPortalEntrance.transform.parent = entranceTFM.parent;
        blackPortalExit.transform.parent = exitTFM.parent;

    }
    void LateUpdate()
    {
        for (int i = 0; i < 2; i++)
        {
            HandlePortal(entranceRen, true);
            HandlePortal(exitRen, false);
        }

        // Stored after both portals are handled, so DoTeleport's bounds check, which runs at once
        // inside StartCoroutine, sees last frame's position.
        prevPosition = mainPlayerTFM.position;
    }
    void HandlePortal(Renderer theRenderer, bool isEntrance)
    {
        float distPercentage = SetPortalTint(theRenderer, isEntrance);

        if (distPercentage != 1)
        {
            Transform oldParent = mainPlayerTFM.parent;
            
            // The entrance uses its own transform, but the exit uses exit.transform rather than
            // the flipped exitTFM; brief parenting reads the local pose, and the old parent is
            // restored below.
            if (isEntrance == true)
                mainPlayerTFM.parent = entranceTFM;
            else
                mainPlayerTFM.parent = exit.transform;

            Vector3 localPosition = mainPlayerTFM.localPosition;
            Vector3 localEulerAngles = mainPlayerTFM.localEulerAngles;

            // A teleport is tried only if this portal's last local z was on the front (>= 0).
            // DoTeleport also needs the current z < 0, so only front-to-back crossings count.
            if (prevPlayerLocalPosition[isEntrance ? 0 : 1].z >= 0)
            {
                StartCoroutine(DoTeleport(localPosition, localEulerAngles, isEntrance));
            }
            prevPlayerLocalPosition[isEntrance ? 0 : 1] = localPosition;
            mainPlayerTFM.parent = oldParent;
            SetPortalCameraPosition(isEntrance);
        }
    }
    
    float SetPortalTint(Renderer theRenderer, bool isEntrance)
    {
        float dist = 0;
        float distPercentage = 0;

        if (isEntrance == true)
            dist = Vector3.Distance(entranceTFM.position, mainPlayerTFM.position);
        else
            dist = Vector3.Distance(exitTFM.position, mainPlayerTFM.position);

        distPercentage = MathHelper.GetRangePercentage(minFadeDistance, maxFadeDistance, dist);
        theRenderer.materials[0].SetColor("_TintColor", new Color(0, 0, 0, distPercentage));

        return distPercentage;
    }
    void SetPortalCameraPosition(bool isEntrance)
    {
        Transform oldParent = mainCameraTFM.parent;

        // Each camera is parented to the opposite portal's frame; copying the local pose places
        // the portal camera relative to one portal as the main camera is to the other.
        if (isEntrance == false)
        {
            mainCameraTFM.parent = exitTFM;
            portalCameraTFM.parent = entranceTFM;
        }
        else
        {
            mainCameraTFM.parent = entranceTFM;
            portalCameraTFM.parent = exitTFM;
        }

        portalCameraTFM.localPosition = mainCameraTFM.localPosition;
        portalCameraTFM.localRotation = mainCameraTFM.localRotation;

        // Only the main camera gets its parent back; the portal camera stays under the last portal
        // handled, so that call decides where it renders from.
        mainCameraTFM.parent = oldParent;
    }

    IEnumerator DoTeleport(Vector3 localPosition, Vector3 localEulerAngles, bool isEntrance)
    {
        Vector3 curPosition = mainPlayerTFM.position;
        bool isInBounds = false;


        Bounds portalBounds;
        if (isEntrance)
            portalBounds = entranceRen.bounds;
        else
            portalBounds = exitRen.bounds;

        //Incrementally move along prevPosition to curPosition
        for (float i = 0; i < 1; i += 0.1f)
        {
            // Samples run from the current position toward the previous one in 0.1 steps and stop
            // at the first inside the portal's bounds, so a player who skipped past the surface
            // within one frame is still caught.
            Vector3 incPosition = Vector3.Lerp(curPosition, prevPosition, i);

            if (portalBounds.Contains(incPosition))
            {
                isInBounds = true;
                break;
            }
        }

        //If the incremental difference was with the portalBounds and you went through the portal
        if (isInBounds == true && localPosition.z < 0)
        {
            Rigidbody rb = mainPlayer.GetComponent<Rigidbody>();

            Vector3 currentVelocityLocal = mainPlayerTFM.InverseTransformDirection(rb.velocity); //Keep velocity
            rb.AddForce(-rb.velocity, ForceMode.VelocityChange); //Reset velocity

            Transform teleportParent;

            if (isEntrance == true) //If entering through the entrance
            {
                // Entrance-local coordinates applied in the flipped exitTFM frame: a point just
                // behind the entrance (z < 0) lands just in front of the exit (exit-local z > 0).
                teleportParent = exitTFM; //Teleport to the exit portal's position
                mainPlayerTFM.parent = teleportParent;
                mainPlayerTFM.localPosition = localPosition;
                mainPlayerTFM.localEulerAngles = localEulerAngles;

                mainPlayerTFM.parent = exit.transform;
                mainPlayerTFM.parent = null;
            }
            else //If entering through the exit
            {
                teleportParent = entranceTFM; //Teleport to the entrnace portal's position
                mainPlayerTFM.parent = teleportParent;
                mainPlayerTFM.localEulerAngles = localEulerAngles;
                // Turning the entrance while the player is its child turns the player too, so the
                // angles above and the position below both end up in the turned frame; the turn is
                // undone only after unparenting, leaving the player in place.
                entranceTFM.Rotate(Vector3.up * 180);

                mainPlayerTFM.localPosition = localPosition;

                mainPlayerTFM.parent = null;
                entranceTFM.Rotate(Vector3.up * 180);
            }

            // Gravity is pointed along the player's new down, so leaving through a tilted portal
            // changes which way is down.
            Physics.gravity = mainPlayerTFM.up * gravity;
            // The velocity is reapplied one frame later relative to the new orientation: 4 units/s
            // along the player's forward before the crossing gives 4 units/s along its new
            // forward.
            yield return 0;

            rb.AddRelativeForce(currentVelocityLocal, ForceMode.VelocityChange); //Set velocity
        }
    }
}
