using UnityEngine;
using Xunit;

/// <summary>
/// J7–J9: walls turn and break, and objects leave after their lifetime.
/// </summary>
public class WallTests : SceneTest
{
    /// <summary>
    /// J7: a positive direction turns the wall clockwise around the origin, degrees a second.
    /// </summary>
    [Fact]
    public void WallTurnsClockwise()
    {
        GameObject wall = Make("Wall", 4, 0);
        wall.AddComponent<WallRotate>().direction = 90;
        Frames(4);
        AssertAt(wall.transform.position, 0, -4);
    }

    /// <summary>
    /// J8: other contacts leave the wall and what hit it; a player bullet destroys both.
    /// </summary>
    [Fact]
    public void PlayerBulletBreaksTheWall()
    {
        GameObject wall = Make("Wall", 0, 2);
        wall.AddComponent<WallDestroy>();
        GameObject shot = Make("Shot", 0, 2);
        Touch(wall, shot);
        Frames(1);
        Assert.True(wall != null && shot != null);
        GameObject bullet = Make("Bullet", 0, 2);
        bullet.tag = "PlayerBullet";
        Touch(wall, bullet);
        Frames(1);
        Assert.True(wall == null && bullet == null);
    }

    /// <summary>
    /// J9: the object leaves lifetime seconds after its start, not before.
    /// </summary>
    [Fact]
    public void ObjectLeavesAfterItsLifetime()
    {
        GameObject shot = Make("Shot", 0, 0);
        shot.AddComponent<DestroyByTime>().lifetime = 1;
        Frames(4);
        Assert.True(shot != null);
        Frames(1);
        Assert.True(shot == null);
    }
}
