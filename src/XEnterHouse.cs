/*
 * When the object tagged "Player" enters this trigger, it shows the enter-house button and labels
 * it from the lock flag. It also copies this house's type, id and lock flag onto the button's
 * XEnterHouseButton component, which acts on them when pressed. Leaving the trigger hides the
 * button.
 */
using UnityEngine;
using UnityEngine.UI;


public class XEnterHouse : MonoBehaviour
{
    public int XHouseTypeLocal;
    public int XHouseIdLocal;
	public bool XHouseIsLocked;
	public GameObject XHouseLockStatusText;
    public GameObject XEnterHouseButton;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnTriggerEnter(Collider target)
    {
	
        // Other colliders are ignored, so only the player shows the button.
        if (target.tag == "Player")
        {
            XEnterHouseButton.SetActive(true);
			if (XHouseIsLocked) {
				XHouseLockStatusText.GetComponent<Text> ().text = "HOUSE LOCKED!";
			}
			if (!XHouseIsLocked) {
				XHouseLockStatusText.GetComponent<Text> ().text = "ENTER HOUSE";
			}
            XEnterHouseButton.GetComponent<XEnterHouseButton>().XHouseLocked = XHouseIsLocked;
            XEnterHouseButton.GetComponent<XEnterHouseButton>().XHouseType = XHouseTypeLocal;
            XEnterHouseButton.GetComponent<XEnterHouseButton>().XHouseId = XHouseIdLocal;
        }
    }

    public void OnTriggerExit()
    {
	
        XEnterHouseButton.SetActive(false);
    }
}
