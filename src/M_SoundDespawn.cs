/*
 * Each frame after its AudioSource stops playing, detaches the object from its parent and
 * deactivates it; the references are cached in Awake.
 */
using UnityEngine;

public class M_SoundDespawn : MonoBehaviour
{
    private AudioSource aud;
    private GameObject obj;
    private Transform trans;

    // Use this for initialization
    void Awake()
    {
        aud = GetComponent<AudioSource>();
        obj = gameObject;
        trans = transform;
    }
    void Update()
    {
        if (!aud.isPlaying)
        {
            trans.parent = null;
            obj.SetActive(false);
        }
    }

    void OnDisable()
    {
    }
}
