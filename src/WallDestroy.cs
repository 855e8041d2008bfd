using UnityEngine;

/// <summary>
/// Destroys a wall when hit by a player bullet.
/// Attach this script to any wall object that should break on collision.
/// </summary>
public class WallDestroy : MonoBehaviour
{
    /// <summary>
    /// Called once when the object is initialized.
    /// No setup logic required in this version.
    /// </summary>
    void Start()
    {

    }

    /// <summary>
    /// Called once per frame.
    /// No per-frame behaviour needed for this script.
    /// </summary>
    void Update()
    {

    }

    /// <summary>
    /// Called when another collider enters the wall's trigger.
    /// If a player bullet hits the wall, both the wall and the bullet are destroyed.
    /// </summary>
    /// <param name="collision">The collider that entered the wall trigger.</param>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Logs every trigger entry, not just bullet hits.
        Debug.Log("are you there");

        // Only player bullets break walls; enemy shots pass through the trigger and the wall
        // stays.
        if (collision.gameObject.tag == "PlayerBullet")
        {
            // Destroy the bullet
            Destroy(collision.gameObject);

            // Destroy the wall
            Destroy(this.gameObject);
        }
    }
}
