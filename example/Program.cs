/*
 * Sets up the first level from the menu, then places a player, an enemy and a wall with their
 * scripts and UI, since no scene content is loaded for them. Each frame of 1/60 s it runs the
 * engine. It then gives each newly appeared body one OnTriggerEnter2D contact, in place of
 * physics. Health changes, the wall's removal and scene changes are printed as they happen, and
 * the run stops at a scene whose name ends in "Ending" or after 3600 frames.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part for the first level: opens it from the menu, builds what the scene holds,
/// runs its frames holding LeftArrow and Space, and delivers the shots' contacts as physics would.
/// </summary>
public static class Program
{
    /// <summary>
    /// Plays "Base Level" until an ending scene opens, or for a minute of frames.
    /// </summary>
    public static void Main()
    {
        // Objects are built after this call, since a SceneManager load removes every object not
        // given to DontDestroyOnLoad.
        new GameObject("Menu").AddComponent<LoadScene>().LoadLevel1();
        string scene = SceneManager.GetActiveScene().name;
        System.Console.WriteLine("scene: " + scene);

        GameObject player = new GameObject("Player");
        player.transform.position = new Vector3(0, -4, 0);
        // A 90 degree turn about z takes right from (1, 0, 0) to (0, 1, 0), up toward the enemy at
        // the origin.
        player.transform.rotation = Quaternion.Euler(0, 0, 90);
        PlayerController controller = player.AddComponent<PlayerController>();
        controller.speed = 90;
        controller.fireRate = 0.5f;
        controller.shot = Prefab("PlayerBullet");
        controller.shotSpawn = player.transform;
        PlayerHealth playerHealth = player.AddComponent<PlayerHealth>();
        playerHealth.healthSlider = new GameObject("Player Health").AddComponent<Slider>();
        playerHealth.damageImage = new GameObject("Player Damage").AddComponent<Image>();
        player.AddComponent<CircleCollider2D>();

        GameObject enemy = new GameObject("Enemy");
        EnemyControll enemyControll = enemy.AddComponent<EnemyControll>();
        enemyControll.Player = player;
        enemyControll.Shot = Prefab("EnemyShot");
        enemyControll.shotSpawn = enemy.transform;
        enemyControll.delay = 1;
        enemyControll.fireRate = 2;
        enemyControll.speed = 600;
        EnemyHealth enemyHealth = enemy.AddComponent<EnemyHealth>();
        enemyHealth.healthSlider = new GameObject("Enemy Health").AddComponent<Slider>();
        enemyHealth.damageImage = new GameObject("Enemy Damage").AddComponent<Image>();
        enemy.AddComponent<CircleCollider2D>();

        GameObject wall = new GameObject("Wall");
        wall.transform.position = new Vector3(0, -2, 0);
        wall.AddComponent<WallRotate>().direction = 30;
        wall.AddComponent<WallDestroy>();

        Input.SetKey(KeyCode.LeftArrow, true);
        Input.SetKey(KeyCode.Space, true);
        HashSet<Rigidbody2D> seen = new HashSet<Rigidbody2D>();
        int playerShown = playerHealth.currentHealth;
        // The enemy's baseline is startingHealth, so its first line prints as soon as
        // currentHealth differs from that.
        int enemyShown = enemyHealth.startingHealth;
        bool wallStands = true;
        // 3600 frames of 1/60 s make 60 seconds at time scale 1.
        for (int frame = 0; frame < 3600 && !scene.EndsWith("Ending"); frame++)
        {
            Engine.RunFrame(1 / 60f);
            foreach (Rigidbody2D shot in Object.FindObjectsOfType<Rigidbody2D>())
            {
                // The set delivers each body once; if a contact loads a scene, the bodies that
                // load removes compare equal to null and are skipped.
                if (shot != null && seen.Add(shot))
                {
                    // Shots not tagged PlayerBullet hit the player; player bullets hit the wall
                    // while it stands, then the enemy.
                    GameObject target = shot.gameObject.tag != "PlayerBullet" ? player : wall != null ? wall : enemy;
                    target.SendMessage("OnTriggerEnter2D", shot.GetComponent<Collider2D>());
                }
            }
            // wallStands makes this print only once, after the wall's removal makes it compare
            // equal to null.
            if (wallStands && wall == null)
            {
                wallStands = false;
                System.Console.WriteLine("the wall breaks");
            }
            if (playerHealth.currentHealth != playerShown)
            {
                playerShown = playerHealth.currentHealth;
                System.Console.WriteLine("player health: " + playerShown);
            }
            if (enemyHealth.currentHealth != enemyShown)
            {
                enemyShown = enemyHealth.currentHealth;
                System.Console.WriteLine("enemy health: " + enemyShown);
            }
            if (SceneManager.GetActiveScene().name != scene)
            {
                scene = SceneManager.GetActiveScene().name;
                System.Console.WriteLine("scene: " + scene);
            }
        }
    }

    /// <summary>
    /// A shot prefab with the given tag that leaves the scene after two seconds.
    /// </summary>
    static GameObject Prefab(string tag)
    {
        GameObject prefab = new GameObject("Shot") { tag = tag };
        // Inactive, the prefab gets no Start or Update and FindObjectsOfType skips it, so only its
        // active copies become shots.
        prefab.SetActive(false);
        prefab.AddComponent<Rigidbody2D>();
        prefab.AddComponent<CircleCollider2D>();
        prefab.AddComponent<DestroyByTime>().lifetime = 2;
        return prefab;
    }
}
