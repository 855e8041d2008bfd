using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// J1–J3: the player orbits, shoots, takes hits and loses.
/// </summary>
public class PlayerTests : SceneTest
{
    /// <summary>
    /// The player at (0, -4, 0), its right facing the centre, with its controller, health and UI.
    /// </summary>
    static PlayerController Player(float fireRate)
    {
        GameObject player = Make("Player", 0, -4);
        player.transform.rotation = Quaternion.Euler(0, 0, 90);
        PlayerController controller = player.AddComponent<PlayerController>();
        controller.speed = 90;
        controller.fireRate = fireRate;
        controller.shot = Prefab("PlayerBullet");
        controller.shotSpawn = player.transform;
        PlayerHealth health = player.AddComponent<PlayerHealth>();
        health.healthSlider = new GameObject("Health").AddComponent<Slider>();
        health.damageImage = new GameObject("Damage").AddComponent<Image>();
        return controller;
    }

    /// <summary>
    /// J1: Left turns counter-clockwise around the origin, Right clockwise, speed degrees a second.
    /// </summary>
    [Fact]
    public void ArrowsOrbitTheCentre()
    {
        PlayerController player = Player(1);
        Input.SetKey(KeyCode.LeftArrow, true);
        Frames(4);
        AssertAt(player.transform.position, 4, 0);
        Input.SetKey(KeyCode.LeftArrow, false);
        Input.SetKey(KeyCode.RightArrow, true);
        Frames(4);
        AssertAt(player.transform.position, 0, -4);
    }

    /// <summary>
    /// J2: Space fires at once along the player's right, then no more than once every fireRate.
    /// </summary>
    [Fact]
    public void SpaceFiresAtOnceThenOncePerFireRate()
    {
        Player(0.5f);
        Input.SetKey(KeyCode.Space, true);
        Frames(1);
        Rigidbody2D shot = Assert.Single(Shots("PlayerBullet"));
        AssertAt(shot.transform.position, 0, -4);
        AssertAt(shot.velocity, 0, 90 * 0.25f);
        Frames(2);
        Assert.Single(Shots("PlayerBullet"));
        Frames(1);
        Assert.Equal(2, Shots("PlayerBullet").Length);
    }

    /// <summary>
    /// J3: any contact costs 20, flashes then fades, destroys what hit; at 0 the controller stops
    /// and "Loser Ending" loads, once.
    /// </summary>
    [Fact]
    public void ContactsCostTwentyUntilTheLoss()
    {
        PlayerController controller = Player(1);
        PlayerHealth health = controller.GetComponent<PlayerHealth>();
        health.flashSpeed = 1;
        Frames(1);
        GameObject rock = Make("Rock", 0, -4);
        Touch(controller.gameObject, rock);
        Assert.Equal(80, health.currentHealth);
        Assert.Equal(80, health.healthSlider.value);
        Frames(1);
        Assert.True(rock == null);
        Assert.Equal(health.flashColour, health.damageImage.color);
        Frames(1);
        Assert.Equal(0.075f, health.damageImage.color.a, 3);
        for (int hit = 0; hit < 4; hit++)
        {
            Touch(controller.gameObject, Make("Rock", 0, -4));
        }
        Assert.Equal(0, health.currentHealth);
        Assert.False(controller.enabled);
        Assert.Equal("Loser Ending", Open());
        UnityEngine.SceneManagement.SceneManager.LoadScene("Opening");
        health.TakeDamage(20);
        Assert.Equal("Opening", Open());
    }
}
