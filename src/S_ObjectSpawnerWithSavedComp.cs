/*
 * Pools instances per prefab name like the single-type spawner, and also fetches each instance's S
 * component once, at creation, into a list parallel to the instances. GetSavedComp finds the pool
 * by the instance's name and scans it by reference to return that stored component.
 */
using UnityEngine;
using System.Collections.Generic;

public class S_ObjectSpawner<T, S> where T:Component where S:Component
{
    public class ObjectSpawner
    {
        public T obj;
        private List<T> aList = new List<T>();
        private List<S> sList = new List<S>();

        public ObjectSpawner(T gObj, int howMany)
        {
            obj = gObj;
            for (int i = 0; i < howMany; i++)
                AddToList();
        }

        /// <summary>
        /// Returns the first inactive instance without activating it; a destroyed entry is dropped
        /// with its saved component and replaced. When all are busy the pool grows by one.
        /// </summary>
        public T Next()
        {
            for (int i = 0; i < aList.Count; i++)
            {
                if (aList[i] == null)
                {
                    // Removing the same index from both lists keeps aList[i] paired with sList[i].
                    aList.RemoveAt(i);
                    sList.RemoveAt(i);
                    return AddToList();
                }
                else if (!aList[i].gameObject.activeSelf)
                    return aList[i];
            }
            // Only ensures the helper exists, so scene loads clear these pools.
            M_SpawnerHelper.GetHelperComp();
            return AddToList();
        }

        private T AddToList()
        {
            T tObj = GameObject.Instantiate(obj) as T;
            tObj.tag = "bullet";
            tObj.gameObject.SetActive(false);
            // The clone takes the prefab's exact name, dropping Unity's "(Clone)" suffix, so
            // GetSavedComp can find its pool by name.
            tObj.name = obj.name;
            aList.Add(tObj);
            // Stored even when the instance has no S, so the two lists stay the same length.
            sList.Add(tObj.GetComponent<S>());

            return tObj;
        }

        public S GetSavedComp(T obj)
        {
            for (int i = 0; i < aList.Count; i++)
            {
                // Reference comparison over the whole pool; an instance from another pool logs and
                // returns null.
                if (aList[i] == obj)
                    return sList[i];
            }
            Debug.Log("No such saved comp; " + obj.name);
            return null;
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

    public static S GetSavedComp(T obj)
    {
        // Pools are keyed by name, so an instance spawned from prefab "Bullet" finds the "Bullet"
        // pool; an unknown name logs and gets null.
        if (spawnedObjs.ContainsKey(obj.name))
        {
            return spawnedObjs[obj.name].GetSavedComp(obj);
        }
        else
        {
            Debug.Log("No such saved object; " + obj.name);
            return null;
        }
    }

    private static T ReturnObj(T obj)
    {
        if (spawnedObjs.ContainsKey(obj.name))
        {
            // A type mismatch is only logged; the pool's instance is returned either way.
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
            // Builds a pool of one and recurses into SpawnObject, which now finds the key and
            // activates the instance.
            MakeList(obj, 1);

            return SpawnObject(obj);
        }
    }

    public static void MakeList(T obj, int howMany)
    {
        // A count of zero or less still makes one instance; an existing name keeps its pool and
        // ignores the new count.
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
