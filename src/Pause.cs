using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Handles basic pause menu behaviour: pausing the game, resuming, restarting, and quitting.
/// </summary>
public class Pause : MonoBehaviour
{
    /// <summary>
    /// Reference to the UI panel that appears when the game is paused.
    /// </summary>
    public GameObject Panel;

    /// <summary>
    /// Called on start; no logic required here.
    /// </summary>
    void Start()
    {

    }

    /// <summary>
    /// Update is called once per frame; not used.
    /// </summary>
    void Update()
    {

    }

    /// <summary>
    /// Activates the pause panel to show the pause menu, and stops time.
    /// </summary>
    public void pause()
    {
        // Stopping time halts play, shots and schedules behind the panel.
        Panel.SetActive(true);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Deactivates the pause panel and lets time run to resume the game.
    /// </summary>
    public void resume()
    {
        Panel.SetActive(false);
        Time.timeScale = 1;
    }

    /// <summary>
    /// Restarts the game by loading the main game scene again.
    /// </summary>
    public void restart()
    {
        // Restart always loads the first level, "Base Level", whichever level is current.
        SceneManager.LoadScene("Base Level");
    }

    /// <summary>
    /// Quits the game.
    /// </summary>
    public void exit()
    {
        // Quit has no effect in the editor; it only closes a built player.
        Application.Quit();
    }

    /// <summary>
    /// Lets time run again when a scene load removes the paused menu.
    /// </summary>
    void OnDestroy()
    {
        Time.timeScale = 1;
    }
}
