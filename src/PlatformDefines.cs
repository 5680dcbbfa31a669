/*
 * On start, restores normal time scale and, when joy1 is assigned, switches on both joystick
 * objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlatformDefines : MonoBehaviour
{
    public GameObject joy1;
    public GameObject joy2;
    public GameObject MainCamera;
	
	void Start()
	{
        Time.timeScale = 1;

        if (joy1)
        {
            joy1.SetActive(true);
            joy2.SetActive(true);
            Debug.Log("Stand Alone Android");
        }
	}
}
