using UnityEngine;
using UnityEngine.UI;


public class XDoorScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Any trigger entry loads TerrorsFromThePastScene1, whatever collider entered.
    /// </summary>
    public void OnTriggerEnter()
    {
        Debug.Log("exit");
		Application.LoadLevel ("TerrorsFromThePastScene1");

    }
}
