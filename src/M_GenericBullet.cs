using UnityEngine;

/// <summary>
/// Marks a pooled bullet; the pool S_ObjectSpawner&lt;Transform, M_GenericBullet&gt; keeps it per copy.
/// </summary>
public class M_GenericBullet : MonoBehaviour
{
}
