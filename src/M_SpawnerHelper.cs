/*
 * Supplies one persistent helper component that pooled spawners use to run coroutines and to empty
 * both static spawner dictionaries whenever a scene finishes loading.
 */
using UnityEngine;

public class M_SpawnerHelper : MonoBehaviour
{
    private static M_SpawnerHelper helperComp;   

    /// <summary>
    /// Lazily makes a hidden, persistent cube without a collider carrying this component, so
    /// OnLevelWasLoaded keeps running across scene loads.
    /// </summary>
    public static M_SpawnerHelper GetHelperComp()
    {
        if (helperComp == null)
        {
            // Looking up by name first reuses an existing helper object instead of making a second
            // one.
            GameObject helperGO = GameObject.Find("M_SpawnerHelper");

            if (helperGO == null)
            {
                helperGO = GameObject.CreatePrimitive(PrimitiveType.Cube);                
                helperGO.GetComponent<Renderer>().enabled = false;
                Destroy(helperGO.GetComponent<Collider>());
                helperGO.name = "M_SpawnerHelper";
                helperComp = helperGO.AddComponent<M_SpawnerHelper>();                
                DontDestroyOnLoad(helperGO);
            }            
            else
                helperComp = helperGO.GetComponent<M_SpawnerHelper>();
        }
        return helperComp;
    }

    void OnLevelWasLoaded(int num)
    {
        S_ObjectSpawner<Transform, M_GenericBullet>.ClearOutDictionary();
        // Each closed generic type has its own static dictionary, so only these two type pairings
        // are emptied here.
        S_ObjectSpawner<Transform>.ClearOutDictionary();
    }
}
