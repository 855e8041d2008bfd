using UnityEngine;

/// <summary>
/// Controls enemy shooting and movement in level 1.
/// </summary>
public class EnemyControll : MonoBehaviour
{
    /// <summary>
    /// Attack damage dealt by the enemy.
    /// </summary>
    public int attackDamage = 10;

    /// <summary>
    /// Reference to the player object.
    /// </summary>
    public GameObject Player;
    /// <summary>
    /// Reference to the enemy shot prefab.
    /// </summary>
    public GameObject Shot;
    /// <summary>
    /// The spawn point for where shots appear.
    /// </summary>
    public Transform shotSpawn;

    /// <summary>
    /// The rate the enemy fires.
    /// </summary>
    public float fireRate;

    /// <summary>
    /// The initial delay before the enemy fires.
    /// </summary>
    public float delay;

    /// <summary>
    /// The movement speed of the enemy.
    /// </summary>
    public float speed;

    /// <summary>
    /// Stores the death status of the enemy.
    /// </summary>
    bool isDead;

    /// <summary>
    /// Reference to the player's health script (unused).
    /// </summary>
    PlayerHealth playerHealth;

    /// <summary>
    /// Reference to the enemy's health and collision handling.
    /// </summary>
    EnemyHealth enemyHealth;

    /// <summary>
    /// Initializes the enemy and sets up the repeating fire function.
    /// </summary>
    void Start()
    {
        // This enemy's own health, so a hit damages the enemy that was struck.
        enemyHealth = GetComponent<EnemyHealth>();
        // Fire is called by name, so renaming the method silently stops shooting; the first shot
        // comes after delay seconds, then one every fireRate seconds.
        InvokeRepeating("Fire", delay, fireRate);
    }

    /// <summary>
    /// Makes the enemy rotate to look at the player every frame.
    /// </summary>
    void Update()
    {
        transform.LookAt(Player.transform);
        // LookAt points the local forward (Z) axis at the player; turning -90 about Y brings the
        // local right axis onto that line, which is the direction shots travel.
        transform.Rotate(new Vector3(0, -90, 0));
    }

    /// <summary>
    /// Fires a shot towards the player.
    /// </summary>
    void Fire()
    {
        GameObject bullet = Instantiate(Shot, shotSpawn.position, shotSpawn.rotation);
        // Multiplying by Time.deltaTime makes the launch speed depend on the frame rate at the
        // moment of firing; at 60 fps a speed of 600 gives 10 units per second.
        bullet.GetComponent<Rigidbody2D>().velocity = transform.right * speed * Time.deltaTime;
    }

    /// <summary>
    /// Handles when the enemy is hit by something.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "PlayerBullet")
        {
            Debug.Log("ccccc");
            // Every player bullet deals a fixed 30 damage regardless of attackDamage.
            enemyHealth.TakeDamage(30);
            Destroy(collision.gameObject);
        }
    }
}
