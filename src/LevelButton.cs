/*
 * Shows the object's name as this level button's label.
 */
using UnityEngine;

public class LevelButton : MonoBehaviour 
{
    public int levelNo;

    private void Start()
    {
        transform.FindChild("Text").GetComponent<TextMesh>().text = gameObject.name;
    }

    private void OnMouseDown()
    {
        // A name of "3" loads build index 4; a non-numeric name makes int.Parse throw.
        Application.LoadLevel(int.Parse(gameObject.name) + 1);
    }
}
