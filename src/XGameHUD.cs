using UnityEngine;

public class XGameHUD : MonoBehaviour
{
	public GameObject XAdMobCarrier;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// The admobdemo call runs before the load, and that component must be on this object.
    /// </summary>
    public void XQuitToMainMenu()
    {
		GetComponent<admobdemo>().XShowInterstitial();
        Application.LoadLevel("XTerrorsMainScene");
    }
}
