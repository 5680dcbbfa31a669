using UnityEngine;

public class XEnemy : MonoBehaviour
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
    /// Only logs the other object's tag. Unity calls this only with non-trigger colliders and a
    /// Rigidbody on one side.
    /// </summary>
    private void OnCollisionEnter(Collision collision)
    {
        Debug.Log("au au au");
        Debug.Log(collision.gameObject.tag);
    }
}
