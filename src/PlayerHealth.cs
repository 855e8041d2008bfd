using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Handles the player's health, damage flashing effect, and death behaviour.
/// </summary>
public class PlayerHealth : MonoBehaviour
{
    /// <summary>
    /// The initial health value the player spawns with.
    /// </summary>
    public int startingHealth = 100;

    /// <summary>
    /// The current health of the player.
    /// This is displayed via the health slider.
    /// </summary>
    public int currentHealth;

    /// <summary>
    /// The speed at which the damage flash fades out.
    /// </summary>
    public float flashSpeed = 5f;

    /// <summary>
    /// The color shown when the player takes damage (red flash).
    /// </summary>
    public Color flashColour = new Color(1f, 0f, 0f, 0.1f);

    /// <summary>
    /// UI slider used to visually represent the player's health.
    /// </summary>
    public Slider healthSlider;

    /// <summary>
    /// UI image used to show the damage flash effect.
    /// </summary>
    public Image damageImage;

    /// <summary>
    /// Unused PlayerHealth reference.
    /// </summary>
    private PlayerHealth playerHealth;

    /// <summary>
    /// Reference to the main player controller script.
    /// </summary>
    private PlayerController playerController;

    /// <summary>
    /// PlayerController found on this object or its children.
    /// </summary>
    private PlayerController childPlayerController;

    /// <summary>
    /// True once the player has died.
    /// </summary>
    bool isDead;

    /// <summary>
    /// Whether the player has recently been damaged,
    /// triggers the damage flash.
    /// </summary>
    bool damaged;

    /// <summary>
    /// Initializes player health and retrieves component references.
    /// </summary>
    void Awake()
    {
        // Both fields may point at the same component; Death disables both, and either being
        // missing throws there.
        playerController = GetComponent<PlayerController>();
        // GetComponentInChildren also checks this object first, so it normally finds the same
        // controller as above.
        childPlayerController = GetComponentInChildren<PlayerController>();

        // Set starting health
        currentHealth = startingHealth;
    }

    /// <summary>
    /// Handles the visual damage flash effect.
    /// Runs every frame.
    /// </summary>
    void Update()
    {
        // Flash red when damaged
        if (damaged)
        {
            damageImage.color = flashColour;
        }
        else
        {
            // Fade color out smoothly
            damageImage.color = Color.Lerp(damageImage.color, Color.clear, flashSpeed * Time.deltaTime);
        }

        // Reset damaged flag for next frame
        damaged = false;
    }

    /// <summary>
    /// Reduces player health by a given amount and updates the UI.
    /// Triggers death when health reaches 0.
    /// </summary>
    /// <param name="amount">The amount of damage to subtract.</param>
    public void TakeDamage(int amount)
    {
        // The flash shows even after death, since this is set before any check.
        damaged = true; // Triggers flash effect

        // Health keeps falling below zero after death; only the death step is guarded.
        currentHealth -= amount;
        healthSlider.value = currentHealth;

        // The !isDead test makes sure Death and the scene load run once even if hits keep coming.
        if (currentHealth <= 0 && !isDead)
        {
            Debug.Log("k");
            Death();

            // Immediately load loser scene
            SceneManager.LoadScene("Loser Ending");
        }
    }

    /// <summary>
    /// Handles player death and disables controllers.
    /// </summary>
    void Death()
    {
        isDead = true;
        playerController.enabled = false;
        childPlayerController.enabled = false;
    }
}
