/*
 * Keeps a ring of count particle instances, made inactive in Start, and on each ParticleDamage
 * call moves the next one to the hit point, faces it along the surface normal and activates it.
 */
using UnityEngine;

public class M_ParticleDamage : MonoBehaviour
{
    private GameObject[] particles;
    private int counter;

    public GameObject particle;
    public int count = 3;

    // Use this for initialization
    void Start()
    {
        particles = new GameObject[count];

        for (int i = 0; i < particles.Length; i++)
        {
            particles[i] = Instantiate(particle) as GameObject;
            particles[i].SetActive(false);

        }

    }

    void Update()
    {

    }

    public void ParticleDamage(RaycastHit hitInfo)
    {
        // counter wraps once it reaches count, so with count 3 successive hits use slots 0, 1, 2,
        // 0.
        if (counter >= count)
        {
            counter = 0;
        }

        if (particles[counter].activeSelf)
            particles[counter].SetActive(false);

        particles[counter].transform.position = hitInfo.point;
        particles[counter].transform.rotation = Quaternion.LookRotation(hitInfo.normal);

        particles[counter].SetActive(true);

        counter++;
    }
}
