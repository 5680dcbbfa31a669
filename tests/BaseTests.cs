/*
 * Checks that adding a PortalGame to the LevelEnd object fills its own cached object, transform
 * and renderer and the static Base camera and player fields at once, before any frame runs, and
 * sets PortalGame.instance.
 */
using UnityEngine;
using Xunit;

public class BaseTests : SceneTest
{
    [Fact]
    public void AwakeCachesItsObjectAndFindsCameraAndPlayerThenStartRunsNewStart()
    {
        GameObject camera = MakeCamera();
        GameObject player = GameObject.CreatePrimitive(PrimitiveType.Cube);
        player.tag = "Player";
        GameObject levelEnd = GameObject.CreatePrimitive(PrimitiveType.Cube);
        levelEnd.name = "LevelEnd";

        PortalGame game = levelEnd.AddComponent<PortalGame>();

        Assert.Same(levelEnd, game.thisGO);
        Assert.Same(levelEnd.transform, game.thisTFM);
        Assert.Same(levelEnd.GetComponent<Renderer>(), game.thisRenderer);
        Assert.Same(camera.GetComponent<Camera>(), Base.mainCamera);
        Assert.Same(camera.transform, Base.mainCameraTFM);
        Assert.Same(player, Base.mainPlayer);
        Assert.Same(player.transform, Base.mainPlayerTFM);
        Assert.Same(game, PortalGame.instance);
        Assert.Null(levelEnd.transform.FindChild("LevelEnd(Clone)"));

        // The LevelEnd(Clone) child appears only once a frame has run, not on AddComponent.
        Engine.Frame();

        Assert.NotNull(levelEnd.transform.FindChild("LevelEnd(Clone)"));
    }
}
