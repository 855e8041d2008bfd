using UnityEngine;

/// <summary>
/// Ensures only one music script instance persists across scenes.
/// Prevents duplicate music objects when returning to scenes.
/// </summary>
public class IsThereMusic : MonoBehaviour
{
    /// <summary>
    /// Singleton instance reference.
    /// If another instance already exists, this one is destroyed.
    /// </summary>
    private static IsThereMusic instance;

    /// <summary>
    /// Called on start; sets up singleton and keeps this object alive.
    /// </summary>
    void Start()
    {
        // The static field survives scene loads, so the first instance to run Start keeps the role
        // for the whole session.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            // A later copy from a reloaded scene removes itself so the music does not play twice.
            Destroy(gameObject);
        }
    }
}
