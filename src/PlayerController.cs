using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Controls the player's movement and shooting behaviour.
/// </summary>
public class PlayerController : MonoBehaviour
{
    /// <summary>
    /// Movement speed of the player.
    /// </summary>
    public float speed;

    /// <summary>
    /// The projectile prefab that is fired from the player.
    /// </summary>
    public GameObject shot;

    /// <summary>
    /// The spawn point where bullets appear.
    /// </summary>
    public Transform shotSpawn;

    /// <summary>
    /// Delay between shots in seconds.
    /// </summary>
    public float fireRate;

    /// <summary>
    /// Time of the next allowed shot.
    /// </summary>
    private float nextFire;

    /// <summary>
    /// Unused bullet reference.
    /// </summary>
    private GameObject Bullet;

    /// <summary>
    /// Reference to the enemy health script (not functionally used here).
    /// </summary>
    private EnemyHealth enemyHealth;

    /// <summary>
    /// Reference to the player's health script.
    /// </summary>
    private PlayerHealth playerHealth;

    /// <summary>
    /// Called on start; retrieves PlayerHealth reference.
    /// </summary>
    void Start()
    {
        // Takes the first PlayerHealth in the scene, which assumes only one player.
        playerHealth = FindObjectOfType<PlayerHealth>();
    }

    /// <summary>
    /// Called every frame; handles rotation, movement commands, and firing.
    /// </summary>
    void Update()
    {
        // Rotate counter-clockwise with Left Arrow
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            // Orbits the world origin on the Z axis; the 20 only sets the axis, while
            // speed*deltaTime sets degrees per frame.
            transform.RotateAround(Vector3.zero, new Vector3(0, 0, 20), speed * Time.deltaTime);
        }

        // Rotate clockwise with Right Arrow
        if (Input.GetKey(KeyCode.RightArrow))
        {
            transform.RotateAround(Vector3.zero, new Vector3(0, 0, 20), -speed * Time.deltaTime);
        }

        // Fire bullet when pressing space and cooldown passes
        if (Input.GetKey(KeyCode.Space) && Time.time > nextFire)
        {
            // The cooldown starts from the current time, so holding Space fires once every
            // fireRate seconds.
            nextFire = Time.time + fireRate;

            GameObject bullet = Instantiate(shot, shotSpawn.position, shotSpawn.rotation);
            // Bullet speed reuses the rotation speed and is scaled by deltaTime, so it varies with
            // frame rate.
            bullet.GetComponent<Rigidbody2D>().velocity = transform.right * speed * Time.deltaTime;
        }
    }

    /// <summary>
    /// Handles player–object trigger collisions (typically bullets).
    /// </summary>
    /// <param name="collision">The object the player collided with.</param>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        Debug.Log("dddd");
        // Any trigger counts as a hit, so touching any trigger collider costs 20 health and
        // destroys that object.
        playerHealth.TakeDamage(20);

        // Destroy the object that hit the player
        Destroy(collision.gameObject);
    }
}
