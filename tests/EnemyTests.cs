using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// J4–J6: the enemies aim, fire, take player bullets and lose.
/// </summary>
public class EnemyTests : SceneTest
{
    /// <summary>
    /// The enemy at the centre with its health and UI.
    /// </summary>
    static GameObject Enemy()
    {
        GameObject enemy = Make("Enemy", 0, 0);
        EnemyHealth health = enemy.AddComponent<EnemyHealth>();
        health.healthSlider = new GameObject("Health").AddComponent<Slider>();
        health.damageImage = new GameObject("Damage").AddComponent<Image>();
        return enemy;
    }

    /// <summary>
    /// J4: the enemy's right follows the player, straight above too; the first shot comes delay
    /// seconds after its start, then one every fireRate.
    /// </summary>
    [Fact]
    public void Level1EnemyAimsAndFiresOnSchedule()
    {
        GameObject player = Make("Player", 0, 4);
        EnemyControll enemy = Make("Enemy", 0, 0).AddComponent<EnemyControll>();
        enemy.Player = player;
        enemy.Shot = Prefab("EnemyShot");
        enemy.shotSpawn = enemy.transform;
        enemy.delay = 1;
        enemy.fireRate = 0.5f;
        enemy.speed = 600;
        Frames(4);
        AssertAt(enemy.transform.right, 0, 1);
        Assert.Empty(Shots("EnemyShot"));
        Frames(1);
        AssertAt(Assert.Single(Shots("EnemyShot")).velocity, 0, 150);
        player.transform.position = new Vector3(-4, 0, 0);
        Frames(2);
        AssertAt(enemy.transform.right, -1, 0);
        AssertAt(Shots("EnemyShot")[1].velocity, -150, 0);
    }

    /// <summary>
    /// J5: other contacts change nothing; each player bullet costs 30, flashes and is destroyed;
    /// at 0 the enemy is removed and "Winner Ending" loads.
    /// </summary>
    static void BulletsWinTheLevel(GameObject enemy)
    {
        EnemyHealth health = enemy.GetComponent<EnemyHealth>();
        Frames(1);
        GameObject rock = Make("Rock", 0, 0);
        Touch(enemy, rock);
        Frames(1);
        Assert.True(rock != null);
        Assert.Equal(100, health.currentHealth);
        GameObject bullet = Make("Bullet", 0, 0);
        bullet.tag = "PlayerBullet";
        Touch(enemy, bullet);
        Assert.Equal(70, health.healthSlider.value);
        Frames(1);
        Assert.True(bullet == null);
        Assert.Equal(health.flashColour, health.damageImage.color);
        foreach (int left in new[] { 40, 10, -20 })
        {
            GameObject next = Make("Bullet", 0, 0);
            next.tag = "PlayerBullet";
            Touch(enemy, next);
            Assert.Equal(left, health.currentHealth);
        }
        Assert.True(enemy == null);
        Assert.Equal("Winner Ending", Open());
    }

    /// <summary>
    /// J5 through the level-1 enemy.
    /// </summary>
    [Fact]
    public void Level1EnemyLosesToPlayerBullets()
    {
        GameObject enemy = Enemy();
        EnemyControll controller = enemy.AddComponent<EnemyControll>();
        controller.Player = Make("Player", 0, -4);
        controller.delay = 100;
        BulletsWinTheLevel(enemy);
    }

    /// <summary>
    /// J5 through the level-3 enemy.
    /// </summary>
    [Fact]
    public void Level3EnemyLosesToPlayerBullets()
    {
        GameObject enemy = Enemy();
        EnemyControllerLevel3 controller = enemy.AddComponent<EnemyControllerLevel3>();
        controller.Player = Make("Player", 0, -4);
        controller.delay = 100;
        controller.delay2 = 100;
        BulletsWinTheLevel(enemy);
    }

    /// <summary>
    /// J6: both schedules fire the normal shot; each Fire takes deltaTime off Timer, and at 0 three
    /// Shot2 copies leave shotSpawn2 and ± offset, and Timer is back at 1.
    /// </summary>
    [Fact]
    public void Level3EnemyAddsATripleShotWhenItsTimerRunsOut()
    {
        EnemyControllerLevel3 enemy = Make("Enemy", 0, 0).AddComponent<EnemyControllerLevel3>();
        enemy.Player = Make("Player", 4, 0);
        enemy.Shot = Prefab("EnemyShot");
        enemy.Shot2 = Prefab("TripleShot");
        enemy.shotSpawn1 = Make("Spawn1", 1, 0).transform;
        enemy.shotSpawn2 = Make("Spawn2", 2, 0).transform;
        enemy.offset = new Vector3(0, 1, 0);
        enemy.delay = 0.25f;
        enemy.fireRate = 1;
        enemy.delay2 = 0.5f;
        enemy.fireRate2 = 1;
        enemy.speed = 600;
        enemy.speed2 = 400;
        enemy.Timer = 0.5f;
        Frames(2);
        Rigidbody2D first = Assert.Single(Shots("EnemyShot"));
        AssertAt(first.transform.position, 1, 0);
        AssertAt(first.velocity, 150, 0);
        Assert.Equal(0.25f, enemy.Timer);
        Assert.Empty(Shots("TripleShot"));
        Frames(1);
        Assert.Equal(2, Shots("EnemyShot").Length);
        Rigidbody2D[] triple = Shots("TripleShot");
        Assert.Equal(new[] { 0f, 1f, -1f }, triple.Select(s => s.transform.position.y));
        Assert.All(triple, s => AssertAt(s.velocity, 100, 0));
        Assert.All(triple, s => Assert.Equal(2f, s.transform.position.x));
        Assert.Equal(1f, enemy.Timer);
    }
}
