using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// J10–J13: menus and the pause panel move between scenes, and one music object lives across them.
/// </summary>
public class SceneTests : SceneTest
{
    /// <summary>
    /// J10: each button loads its scene; the next level follows build order, and from the last
    /// scene nothing loads.
    /// </summary>
    [Fact]
    public void MenuButtonsLoadTheirScenes()
    {
        LoadScene menu = new GameObject("Menu").AddComponent<LoadScene>();
        var buttons = new (Action load, string scene)[]
        {
            (menu.LoadOpening, "Opening"), (menu.LoadGame, "Base Level"), (menu.LoadHowToPlay, "How To Play"),
            (menu.LoadLevel1, "Base Level"), (menu.LoadLevel2, "Base Level 1"), (menu.LoadLevel3, "Base Level 2"),
            (menu.LoadLevel4, "Base Level 3"), (menu.LoadLevelPage, "Level Page"), (menu.LoadPauseMenu, "Pause"),
            (menu.LoadEnding, "Ending"), (menu.LoadCredits, "Credits"),
        };
        foreach ((Action load, string scene) in buttons)
        {
            load();
            Assert.Equal(scene, Open());
        }
        menu.LoadNextLevel();
        Assert.Equal("Credits", Open());
        menu.LoadOpening();
        menu.LoadNextLevel();
        Assert.Equal("How To Play", Open());
    }

    /// <summary>
    /// J11: pause shows the panel and stops time, resume hides it and lets time run, restart opens the
    /// first level with time running, exit asks to quit.
    /// </summary>
    [Fact]
    public void PausePanelShowsHidesRestartsAndQuits()
    {
        SceneManager.LoadScene("Base Level 2");
        Pause pause = new GameObject("Pause").AddComponent<Pause>();
        pause.Panel = new GameObject("Panel");
        pause.pause();
        Assert.True(pause.Panel.activeSelf);
        float paused = Time.time;
        Frames(1);
        Assert.Equal(paused, Time.time);
        pause.resume();
        Assert.False(pause.Panel.activeSelf);
        Frames(1);
        Assert.True(Time.time > paused);
        pause.pause();
        pause.restart();
        Assert.Equal("Base Level", Open());
        Assert.Equal(1, Time.timeScale);
        pause.exit();
        Assert.True(Application.quitRequested);
    }

    /// <summary>
    /// J12: the first music object survives scene loads; a later copy removes itself.
    /// </summary>
    [Fact]
    public void FirstMusicObjectOutlivesLoadsAndLaterCopiesLeave()
    {
        GameObject music = new GameObject("Music");
        music.AddComponent<IsThereMusic>();
        Frames(1);
        SceneManager.LoadScene("Base Level");
        GameObject copy = new GameObject("Music");
        copy.AddComponent<IsThereMusic>();
        Frames(1);
        Assert.True(copy == null);
        SceneManager.LoadScene("Opening");
        Assert.True(music != null);
    }

    /// <summary>
    /// J13: the object survives loads and a later copy leaves; playing is false until PlayMusic;
    /// StopMusic stops the source.
    /// </summary>
    [Fact]
    public void MusicControlKeepsItsObjectAndStopsTheSource()
    {
        GameObject music = new GameObject("Music");
        AudioSource source = music.AddComponent<AudioSource>();
        MusicControll control = music.AddComponent<MusicControll>();
        SceneManager.LoadScene("Opening");
        GameObject copy = new GameObject("Music");
        copy.AddComponent<MusicControll>();
        Frames(1);
        Assert.True(copy == null);
        Assert.True(control != null);
        Assert.False(control.GetIsPlaying());
        control.PlayMusic();
        Assert.True(control.GetIsPlaying());
        control.StopMusic();
        Assert.False(source.isPlaying);
    }
}
