using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Pool of prefab instances in three parallel lists (Transform, GameObject, S) that share one
/// index. counter marks the entry last handed out or added.
/// </summary>
public class O_ObjectSpawner<S> where S : Component
{
    private List<Transform> list = new List<Transform>();
    private List<GameObject> gList = new List<GameObject>();
    private List<S> altList = new List<S>();
    private int counter;
    private Transform prefab;

    public O_ObjectSpawner(Transform obj, int howMany)
    {
        // With a null prefab nothing is instantiated and the lists stay empty.
        if (obj == null)
        {
            return;
        }
        else
        {
            prefab = obj;

            for (int i = 0; i < howMany; i++)
            {
                AddToList();
            }
            counter = 0;
        }
    }

    /// <summary>
    /// Activates and returns the first inactive instance. When all are active, it adds one more
    /// and activates it too.
    /// </summary>
    public Transform GetNext()
    {
        for (int i = 0; i < list.Count; i++)
        {

            if (!gList[i].activeSelf)
            {
                gList[i].SetActive(true);
                counter = i;
                return list[i];
            }
        }
        AddToList();
        gList[counter].SetActive(true);
        return list[counter];
    }

    /// <summary>
    /// These three getters read the entry picked by the last GetNext or AddToList.
    /// </summary>
    public S GetComponent()
    {
        return altList[counter];
    }

    public GameObject GetGameObject()
    {
        return gList[counter];
    }

    public Transform GetTransform()
    {
        return list[counter];
    }

    private Transform AddToList()
    {
        list.Add(GameObject.Instantiate(prefab) as Transform);
        gList.Add(list[list.Count - 1].gameObject);
        altList.Add(list[list.Count - 1].GetComponent<S>());
        counter = list.Count - 1;
        return list[list.Count - 1];
    }

    public void FillPrefab(Transform prefab)
    {
        this.prefab = prefab;
    }

    /// <summary>
    /// Deactivates the entry last handed out once secs seconds have passed. This class is no
    /// component, so the wait runs on the spawner helper.
    /// </summary>
    public void Despawn(float secs)
    {
        M_SpawnerHelper.GetHelperComp().StartCoroutine(DespawnAfter(list[counter], secs));
    }

    private IEnumerator DespawnAfter(Transform tranT, float secs)
    {
        yield return new WaitForSeconds(secs);
        Despawn(tranT);
    }

    private void Despawn(Transform tranT)
    {
        tranT.gameObject.SetActive(false);
    }

    public static class SuperDespawner
    {
        private static void Update()
        {
            Debug.Log("update static");
        }
    }
}
