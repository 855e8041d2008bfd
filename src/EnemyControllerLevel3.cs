using UnityEngine;

/// <summary>
/// Controls enemy actions in level 3 including normal shots and a triple-shot.
/// </summary>
public class EnemyControllerLevel3 : MonoBehaviour
{
    /// <summary>
    /// Attack damage of the normal shot.
    /// </summary>
    public int attackDamage = 10;

    /// <summary>
    /// Attack damage of the special triple shot.
    /// </summary>
    public int attackDamage2 = 20;

    /// <summary>
    /// Reference to the player object.
    /// </summary>
    public GameObject Player;

    /// <summary>
    /// The normal enemy shot prefab.
    /// </summary>
    public GameObject Shot;

    /// <summary>
    /// The triple shot prefab.
    /// </summary>
    public GameObject Shot2;

    /// <summary>
    /// Spawn position for the normal shot.
    /// </summary>
    public Transform shotSpawn1;

    /// <summary>
    /// Spawn position for the triple shot.
    /// </summary>
    public Transform shotSpawn2;

    /// <summary>
    /// The offset between the triple shot bullets.
    /// </summary>
    public Vector3 offset;

    /// <summary>
    /// Rate of firing for the normal shot.
    /// </summary>
    public float fireRate;

    /// <summary>
    /// Second firing rate.
    /// </summary>
    public float fireRate2;

    /// <summary>
    /// Delay before the first shot.
    /// </summary>
    public float delay;

    /// <summary>
    /// Second initial firing delay.
    /// </summary>
    public float delay2;

    /// <summary>
    /// Speed of the normal shot.
    /// </summary>
    public float speed;

    /// <summary>
    /// Speed of the triple shot bullets.
    /// </summary>
    public float speed2;

    /// <summary>
    /// Timer used for triple shot spacing.
    /// </summary>
    public float Timer = 1f;

    /// <summary>
    /// Stores whether the enemy is dead (unused in this version).
    /// </summary>
    bool isDead;

    /// <summary>
    /// Reference to the player's health script (unused).
    /// </summary>
    PlayerHealth playerHealth;

    /// <summary>
    /// Reference to this enemy's health.
    /// </summary>
    EnemyHealth enemyHealth;

    /// <summary>
    /// Finds the enemy health and starts two repeating fire schedules.
    /// </summary>
    void Start()
    {
        // As in level 1, this enemy's own health.
        enemyHealth = GetComponent<EnemyHealth>();
        // Both schedules call the same Fire, so each tick of either one fires a normal shot and
        // also advances the triple-shot timer.
        InvokeRepeating("Fire", delay, fireRate);
        InvokeRepeating("Fire", delay2, fireRate2);
    }

    /// <summary>
    /// Rotates the enemy to face the player each frame.
    /// </summary>
    void Update()
    {
        transform.LookAt(Player.transform);
        transform.Rotate(new Vector3(0, -90, 0));
    }

    /// <summary>
    /// Fires the normal shot, and the triple shot once the timer runs out.
    /// </summary>
    void Fire()
    {
        GameObject bullet1 = Instantiate(Shot, shotSpawn1.position, shotSpawn1.rotation);
        bullet1.GetComponent<Rigidbody2D>().velocity = transform.right * speed * Time.deltaTime;

        // Timer drops by one frame's deltaTime per call, not per second of play; at 60 fps with
        // Timer 1 that is about 60 Fire calls before a triple shot.
        Timer -= 1 * Time.deltaTime;

        // Timer is only tested here, so the triple shot can happen only on a Fire call.
        if (Timer <= 0)
        {
            GameObject bullet3 = Instantiate(Shot2, shotSpawn2.position, shotSpawn2.rotation);
            // The side bullets sit at plus and minus offset in world space, so the spread does not
            // turn with the enemy.
            GameObject bullet4 = Instantiate(Shot2, shotSpawn2.position + offset, shotSpawn2.rotation);
            GameObject bullet5 = Instantiate(Shot2, shotSpawn2.position - offset, shotSpawn2.rotation);

            // All three bullets share the same velocity, so they travel in parallel rather than
            // fanning out.
            bullet3.GetComponent<Rigidbody2D>().velocity = transform.right * speed2 * Time.deltaTime;
            bullet4.GetComponent<Rigidbody2D>().velocity = transform.right * speed2 * Time.deltaTime;
            bullet5.GetComponent<Rigidbody2D>().velocity = transform.right * speed2 * Time.deltaTime;

            // Resetting to 1 rather than adding 1 drops any overshoot below zero.
            Timer = 1f;
        }
    }

    /// <summary>
    /// Handles when the enemy is hit by a player bullet.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "PlayerBullet")
        {
            Debug.Log("ccccc");
            // Fixed 30 damage per player bullet; attackDamage and attackDamage2 are not used here.
            enemyHealth.TakeDamage(30);
            Destroy(collision.gameObject);
        }
    }
}
