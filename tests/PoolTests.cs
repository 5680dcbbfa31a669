/*
 * Tests the static pools S_ObjectSpawner, with one or two type parameters, the list-based
 * O_ObjectSpawner, and the particle and sound helpers. Static pools hold their copies across
 * calls, hand back despawned copies before making new ones, and grow when every copy is busy. A
 * M_SpawnerHelper object appears once a pool grows and survives level loads, while the pooled
 * copies do not.
 */
using UnityEngine;
using Xunit;

public class PoolTests : SceneTest
{
    [Fact]
    public void OneTypePoolHandsOutCopiesReusesThemAndGrowsWhenBusy()
    {
        Transform prefab = new GameObject("Shell").transform;
        // A size of 0 makes an empty pool. The first spawn hands out a copy named like the prefab,
        // tagged bullet, active and at the given position, without creating the helper.
        S_ObjectSpawner<Transform>.MakeList(prefab, 0);

        Transform first = S_ObjectSpawner<Transform>.SpawnObject(prefab, new Vector3(1, 2, 3), Quaternion.Euler(0, 90, 0));
        Assert.NotSame(prefab, first);
        Assert.Equal(("Shell", "bullet", true), (first.name, first.tag, first.gameObject.activeSelf));
        AssertNear(new Vector3(1, 2, 3), first.position);
        Assert.Null(GameObject.Find("M_SpawnerHelper"));

        // A second spawn while the first copy is busy grows the pool and creates M_SpawnerHelper
        // with its renderer off.
        Transform second = S_ObjectSpawner<Transform>.SpawnObject(prefab);
        Assert.NotSame(first, second);
        GameObject helper = GameObject.Find("M_SpawnerHelper");
        Assert.False(helper.GetComponent<Renderer>().enabled);

        // A despawned copy is deactivated and is the next one handed out.
        S_ObjectSpawner<Transform>.DespawnObject(first);
        Assert.False(first.gameObject.activeSelf);
        Assert.Same(first, S_ObjectSpawner<Transform>.SpawnObject(prefab));

        // After one copy is destroyed and the other despawned, a frame leaves the helper without a
        // collider. The next spawn must be a live copy distinct from both.
        Object.Destroy(first.gameObject);
        S_ObjectSpawner<Transform>.DespawnObject(second);
        Engine.Frame();
        Assert.Null(helper.GetComponent<Collider>());
        Transform replacement = S_ObjectSpawner<Transform>.SpawnObject(prefab);
        Assert.True(replacement != null && replacement != first && replacement != second);

        // A pool of one for a name not seen before; MakeList keeps an existing pool.
        Transform stranger = new GameObject("Stranger").transform;
        Assert.True(S_ObjectSpawner<Transform>.SpawnObject(stranger).gameObject.activeSelf);
        S_ObjectSpawner<Transform>.MakeList(stranger, 5);
        // Destroying the helper does not stop spawning, since the next spawn makes a new one.
        Object.Destroy(helper);
        Engine.Frame();
        S_ObjectSpawner<Transform>.SpawnObject(stranger);
        Assert.NotNull(GameObject.Find("M_SpawnerHelper"));
    }

    [Fact]
    public void TwoTypePoolReturnsEachCopysSavedComponentReplacesADestroyedOneAndLevelLoadsEmptyBothPools()
    {
        Engine.Scenes.AddRange(new[] { "One", "Two" });
        Transform prefab = new GameObject("Bolt").transform;
        prefab.gameObject.AddComponent<M_GenericBullet>();
        Transform shell = new GameObject("Casing").transform;

        // The two-type pool saves each copy's component when it makes the copy. The prefab and an
        // object the pool never made have none.
        Transform bolt = S_ObjectSpawner<Transform, M_GenericBullet>.SpawnObject(prefab);
        Assert.Same(bolt.GetComponent<M_GenericBullet>(), S_ObjectSpawner<Transform, M_GenericBullet>.GetSavedComp(bolt));
        Assert.Null(S_ObjectSpawner<Transform, M_GenericBullet>.GetSavedComp(prefab));
        Assert.Null(S_ObjectSpawner<Transform, M_GenericBullet>.GetSavedComp(shell));
        // A destroyed copy is replaced by a new one whose saved component is its own.
        Object.Destroy(bolt.gameObject);
        Engine.Frame();
        Transform replacement = S_ObjectSpawner<Transform, M_GenericBullet>.SpawnObject(prefab);
        Assert.Same(replacement.GetComponent<M_GenericBullet>(), S_ObjectSpawner<Transform, M_GenericBullet>.GetSavedComp(replacement));
        S_ObjectSpawner<Transform>.SpawnObject(shell);
        S_ObjectSpawner<Transform>.SpawnObject(shell);

        // Loading a level destroys the pooled copies but keeps the helper, and both pools then
        // accept new prefabs under the old names.
        Application.LoadLevel(1);

        Assert.NotNull(GameObject.Find("M_SpawnerHelper"));
        Assert.True(replacement == null);
        prefab = new GameObject("Bolt").transform;
        Assert.NotNull(S_ObjectSpawner<Transform, M_GenericBullet>.SpawnObject(prefab));
        shell = new GameObject("Casing").transform;
        Assert.NotNull(S_ObjectSpawner<Transform>.SpawnObject(shell));
    }

    [Fact]
    public void ListPoolActivatesTheFirstFreeCopyGrowsAndDespawnsAfterAWait()
    {
        Transform prefab = new GameObject("Spark").transform;
        prefab.gameObject.AddComponent<M_GenericBullet>();
        prefab.gameObject.SetActive(false);
        // The pool starts with two copies of the inactive prefab, and GetNext activates the first
        // free one. GetTransform, GetGameObject and GetComponent all refer to the last copy handed
        // out.
        O_ObjectSpawner<M_GenericBullet> pool = new O_ObjectSpawner<M_GenericBullet>(prefab, 2);

        Transform first = pool.GetNext();
        Assert.True(first.gameObject.activeSelf);
        Transform second = pool.GetNext();
        Assert.NotSame(first, second);
        Assert.Same(second, pool.GetTransform());
        Assert.Same(second.gameObject, pool.GetGameObject());
        Assert.Same(second.GetComponent<M_GenericBullet>(), pool.GetComponent());
        // Past its size, the copy added from the inactive prefab is handed out active, and once.
        Transform grown = pool.GetNext();
        Assert.True(grown.gameObject.activeSelf);
        Assert.NotSame(grown, pool.GetNext());

        Transform other = new GameObject("Ember").transform;
        other.gameObject.AddComponent<M_GenericBullet>();
        // FillPrefab switches the source, so copies made after it are clones of Ember.
        pool.FillPrefab(other);
        Transform third = pool.GetNext();
        Assert.Equal("Ember(Clone)", third.name);
        Assert.Same(third, pool.GetTransform());

        // Despawn waits half a second: the copy is still on after 24 frames and off after 26, and
        // is then the first free copy again.
        pool.Despawn(0.5f);
        Frames(24);
        Assert.True(third.gameObject.activeSelf);
        Frames(2);
        Assert.False(third.gameObject.activeSelf);
        Assert.Same(third, pool.GetNext());

        int objects = Object.FindObjectsOfType(typeof(Transform)).Length;
        // A null prefab creates no objects, whatever the size.
        new O_ObjectSpawner<M_GenericBullet>(null, 3);
        Assert.Equal(objects, Object.FindObjectsOfType(typeof(Transform)).Length);
    }

    [Fact]
    public void ParticleDamageShowsTheNextCopyOfItsRingAtEachHit()
    {
        GameObject spark = new GameObject("Spark");
        M_ParticleDamage damage = new GameObject("Target").AddComponent<M_ParticleDamage>();
        // With count 2, the first frame builds a ring of two inactive Spark copies. With the
        // source spark also off, Target is the only active object.
        damage.particle = spark;
        damage.count = 2;
        Engine.Frame();
        spark.SetActive(false);
        Assert.Single(Object.FindObjectsOfType(typeof(GameObject)));

        // Each hit activates the next copy at the hit point, facing the hit normal. The third hit
        // wraps back to the first copy, while the second copy stays where it was.
        damage.ParticleDamage(new RaycastHit { point = new Vector3(1, 2, 3), normal = Vector3.up });
        damage.ParticleDamage(new RaycastHit { point = Vector3.one });
        GameObject[] shown = (GameObject[])Object.FindObjectsOfType(typeof(GameObject));
        Assert.Equal(new[] { "Target", "Spark(Clone)", "Spark(Clone)" }, System.Array.ConvertAll(shown, go => go.name));
        AssertNear(new Vector3(1, 2, 3), shown[1].transform.position);
        AssertNear(Vector3.up, shown[1].transform.forward);

        damage.ParticleDamage(new RaycastHit { point = new Vector3(5, 5, 5) });
        AssertNear(new Vector3(5, 5, 5), shown[1].transform.position);
        AssertNear(Vector3.one, shown[2].transform.position);
    }

    [Fact]
    public void SoundDespawnLeavesItsParentWhenTheSoundStops()
    {
        GameObject gun = new GameObject("Gun");
        GameObject shot = new GameObject("Shot");
        shot.transform.parent = gun.transform;
        AudioSource sound = shot.AddComponent<AudioSource>();
        // The copy stays active while its sound plays. One frame after the sound stops, it is
        // deactivated and detached from its parent.
        sound.Play();
        shot.AddComponent<M_SoundDespawn>();

        Engine.Frame();
        Assert.True(shot.activeSelf);

        sound.Stop();
        Engine.Frame();
        Assert.False(shot.activeSelf);
        Assert.Null(shot.transform.parent);
    }
}
