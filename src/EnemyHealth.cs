using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Handles the enemy's health system.
/// </summary>
public class EnemyHealth : MonoBehaviour
{
    /// <summary>
    /// Maximum (starting) health of the enemy.
    /// </summary>
    public int startingHealth = 100;

    /// <summary>
    /// Current health of the enemy.
    /// </summary>
    public int currentHealth;

    /// <summary>
    /// Speed at which the damage image flashes.
    /// </summary>
    public float flashSpeed = 5f;

    /// <summary>
    /// Color applied to the damage image when taking damage.
    /// </summary>
    public Color flashColour = new Color(1f, 0f, 0f, 0.1f);

    /// <summary>
    /// Slider used to display health.
    /// </summary>
    public Slider healthSlider;

    /// <summary>
    /// UI image used to show a red flash when taking damage.
    /// </summary>
    public Image damageImage;

    /// <summary>
    /// Reference to the enemy's circle collider (not used).
    /// </summary>
    private CircleCollider2D circleCollider2D;

    /// <summary>
    /// Reference to this enemy's health script (not used).
    /// </summary>
    private EnemyHealth enemyHealth;

    /// <summary>
    /// Whether the enemy is dead.
    /// </summary>
    bool isDead;

    /// <summary>
    /// Whether the enemy has been damaged.
    /// </summary>
    bool damaged;

    /// <summary>
    /// Initializes health values.
    /// </summary>
    void Start()
    {
        circleCollider2D = GetComponent<CircleCollider2D>();
        // Health is set in Start, so a TakeDamage call before the first frame acts on a zero
        // value.
        currentHealth = startingHealth;
    }

    /// <summary>
    /// Handles visual feedback when damaged.
    /// </summary>
    void Update()
    {
        if (damaged)
        {
            // The flash is held at full colour only for the frame after a hit; damaged is cleared
            // at the end of every Update.
            damageImage.color = flashColour;
        }
        else
        {
            // Lerp moves a fraction flashSpeed*deltaTime towards clear each frame; at 5 and 60 fps
            // that is about 8% per frame, a fade that slows as it goes.
            damageImage.color = Color.Lerp(damageImage.color, Color.clear, flashSpeed * Time.deltaTime);
        }

        damaged = false;
    }

    /// <summary>
    /// Damages the enemy by a certain amount.
    /// </summary>
    public void TakeDamage(int amount)
    {
        // The flash is set before the dead check, so a hit after death still flashes.
        damaged = true;

        if (isDead)
            return;

        currentHealth -= amount;
        // The slider must share the health scale; with startingHealth 100, four 30-damage hits
        // give 100, 70, 40, 10, -20, and death happens on the fourth.
        healthSlider.value = currentHealth;

        // The check is <= so overshooting below zero still counts as death.
        if (currentHealth <= 0)
        {
            Death();
        }
    }

    /// <summary>
    /// Handles enemy death and loads the winner scene.
    /// </summary>
    void Death()
    {
        // isDead is set first so a later hit in the same frame returns early instead of loading
        // the scene again.
        isDead = true;
        Destroy(gameObject);
        // The winner scene is loaded by name and must be listed in the build settings.
        SceneManager.LoadScene("Winner Ending");
    }
}
