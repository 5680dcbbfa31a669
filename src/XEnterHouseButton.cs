/*
 * Called through XEnterHouse, it loads an interior scene chosen by XHouseType, using the values
 * XEnterHouse's trigger copied in; a locked house, or a type other than 1 or 2, only logs.
 */
using UnityEngine;

public class XEnterHouseButton : MonoBehaviour
{
    public int XHouseType;
    public int XHouseId;
    public bool XHouseLocked;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void XEnterHouse()
    {
        Debug.Log("entering house.. type"+ XHouseType+ " with id " + XHouseId);
        if (XHouseLocked != true)
        {
            if (XHouseType == 1)
            {
                Debug.Log("House type 1");
                Application.LoadLevel("HouseInteriour1");
            }

            if (XHouseType == 2)
            {
                Debug.Log("House type 2");
                Application.LoadLevel("scene");
            }

        }
    }

}
