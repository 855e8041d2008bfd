using UnityEngine;

/// <summary>
/// Controls game music playback and keeps music alive across scene transitions.
/// </summary>
public class MusicControll : MonoBehaviour
{
    /// <summary>
    /// Reference to the AudioSource component used to play music.
    /// </summary>
    private AudioSource audioSource;

    /// <summary>
    /// Tracks whether the music has been marked as playing.
    /// </summary>
    private bool isPlaying = false;

    /// <summary>
    /// The music object that persists; a later copy removes itself.
    /// </summary>
    private static MusicControll instance;

    /// <summary>
    /// Awake is called before Start and is used to keep the object alive across scenes
    /// and initialize the AudioSource reference.
    /// </summary>
    void Awake()
    {
        // A copy from a reloaded scene removes itself, so only the first one persists.
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(this.gameObject);
        audioSource = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Marks the music as playing.
    /// </summary>
    public void PlayMusic()
    {
        // Only sets the flag; the AudioSource is not started here.
        isPlaying = true;
    }

    /// <summary>
    /// Stops the music completely.
    /// </summary>
    public void StopMusic()
    {
        // Stop does not clear isPlaying, so GetIsPlaying can still return true afterwards.
        audioSource.Stop();
    }

    /// <summary>
    /// Returns whether the music has been marked as playing.
    /// Useful when switching between scenes.
    /// </summary>
    public bool GetIsPlaying()
    {
        return isPlaying;
    }
}
