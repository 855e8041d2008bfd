using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// A utility class containing methods to load different scenes in the game.
/// </summary>
public class LoadScene : MonoBehaviour
{
    /// <summary>
    /// Initializes the script.
    /// No logic is executed on start.
    /// </summary>
    void Start()
    {
        
    }

    /// <summary>
    /// Update is called once per frame.
    /// No per-frame logic is needed here.
    /// </summary>
    void Update()
    {
        
    }

    /// <summary>
    /// Loads the opening scene.
    /// Attach this to a UI button to navigate to the opening.
    /// </summary>
    public void LoadOpening()
    {
        SceneManager.LoadScene("Opening");
    }

    /// <summary>
    /// Loads the main game scene.
    /// </summary>
    public void LoadGame()
    {
        // This loads the same scene as LoadLevel1.
        SceneManager.LoadScene("Base Level");
    }

    /// <summary>
    /// Loads the ending scene.
    /// </summary>
    public void LoadEnding()
    {
        SceneManager.LoadScene("Ending");
    }

    /// <summary>
    /// Loads the pause menu scene.
    /// </summary>
    public void LoadPauseMenu()
    {
        // Loading Pause as a scene replaces the current one, unlike Pause.pause which shows a panel
        // over it.
        SceneManager.LoadScene("Pause");
    }

    /// <summary>
    /// Loads the "How To Play" tutorial scene.
    /// </summary>
    public void LoadHowToPlay()
    {
        SceneManager.LoadScene("How To Play");
    }

    /// <summary>
    /// Loads Level 1.
    /// </summary>
    public void LoadLevel1()
    {
        // Level numbers are one ahead of scene suffixes: level 1 is "Base Level", level 2 is "Base
        // Level 1", and so on.
        SceneManager.LoadScene("Base Level");
    }

    /// <summary>
    /// Loads Level 2.
    /// </summary>
    public void LoadLevel2()
    {
        SceneManager.LoadScene("Base Level 1");
    }

    /// <summary>
    /// Loads Level 3.
    /// </summary>
    public void LoadLevel3()
    {
        SceneManager.LoadScene("Base Level 2");
    }

    /// <summary>
    /// Loads Level 4.
    /// </summary>
    public void LoadLevel4()
    {
        SceneManager.LoadScene("Base Level 3");
    }

    /// <summary>
    /// Loads the Level Page scene (level selection menu).
    /// </summary>
    public void LoadLevelPage()
    {
        SceneManager.LoadScene("Level Page");
    }

    /// <summary>
    /// Loads the next scene in the build order.
    /// </summary>
    public void LoadNextLevel()
    {
        // Depends on build order; from the last scene in the build the index is out of range and
        // the load fails.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    /// <summary>
    /// Loads the credits scene.
    /// </summary>
    public void LoadCredits()
    {
        SceneManager.LoadScene("Credits");
    }
}
