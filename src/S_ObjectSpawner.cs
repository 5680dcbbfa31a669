/*
 * Pools instances per prefab name in one static dictionary per T. The first spawn of an unknown
 * name builds a pool of one, later spawns reuse an inactive instance or add another, and
 * despawning only deactivates. New instances are tagged "bullet", left inactive and given the
 * prefab's name, and the spawner helper empties the dictionary on each scene load.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_ObjectSpawner<T> where T : Component
{
    public class ObjectSpawner
    {
        public T obj;
        private List<T> aList = new List<T>();

        public ObjectSpawner(T gObj, int howMany)
        {
            obj = gObj;
            for (int i = 0; i < howMany; i++)
                AddToList();
        }

        public T Next()
        {
            for (int i = 0; i < aList.Count; i++)
            {
                // Unity objects destroyed elsewhere compare equal to null; such an entry is
                // dropped and a fresh instance returned instead of scanning further.
                if (aList[i] == null)
                {
                    aList.Remove(aList[i]);
                    return AddToList();
                }
                else if (!aList[i].gameObject.activeSelf)
                    return aList[i];
            }
            // Makes sure the helper exists, so its scene-load handler will clear these pools.
            M_SpawnerHelper.GetHelperComp();
            return AddToList();
        }

        private T AddToList()
        {
            T tObj = GameObject.Instantiate(obj) as T;
            tObj.tag = "bullet";
            tObj.gameObject.SetActive(false);
            // Without this the clone would keep Unity's "(Clone)" suffix and its name would no
            // longer match the pool key.
            tObj.name = obj.name;
            aList.Add(tObj);

            return tObj;
        }
    }

    private static Dictionary<string, ObjectSpawner> spawnedObjs = new Dictionary<string, ObjectSpawner>();

    public static T SpawnObject(T obj)
    {
        T tempObj = ReturnObj(obj);
        tempObj.gameObject.SetActive(true);
        return tempObj;
    }

    public static T SpawnObject(T obj, Vector3 position, Quaternion rotation)
    {
        T tempObj = ReturnObj(obj);
        tempObj.transform.position = position;
        tempObj.transform.rotation = rotation;
        tempObj.gameObject.SetActive(true);
        return tempObj;
    }

    public static void DespawnObject(T obj)
    {
        obj.gameObject.SetActive(false);
    }

    private static T ReturnObj(T obj)
    {
        if (spawnedObjs.ContainsKey(obj.name))
        {
            if (typeof(T) == spawnedObjs[obj.name].obj.GetType())
                return spawnedObjs[obj.name].Next();
            else
            {
                Debug.Log("Wrong Type Called For; " + spawnedObjs[obj.name].obj.GetType() + " :converting now to; " + typeof(T));
                return spawnedObjs[obj.name].Next();
            }
        }
        else
        {
            // An unknown name gets a pool of one and SpawnObject runs again, now finding the key;
            // from the positioned overload the instance is therefore activated before it is
            // placed.
            MakeList(obj, 1);

            return SpawnObject(obj);
        }
    }

    public static void MakeList(T obj, int howMany)
    {
        if (howMany <= 0)
            howMany = 1;

        if (!spawnedObjs.ContainsKey(obj.name))
        {
            spawnedObjs.Add(obj.name, new ObjectSpawner(obj, howMany));
        }
    }

    public static void ClearOutDictionary()
    {
        spawnedObjs.Clear();
    }
}
