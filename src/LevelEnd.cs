/*
 * Loads the next scene by build index when a Player-tagged collider enters this trigger, wrapping
 * back to scene 0 after the last.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelEnd : Base
{
    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            if (Application.levelCount - 1 > Application.loadedLevel)
            {
                Application.LoadLevel(Application.loadedLevel + 1);
            }
            else
            {
                Application.LoadLevel(0);
            }                      
        }
    }
}
