// A stand-in for the Unity engine, not the engine: scenes by name and build index, from the game's
// build settings (scenes.txt beside the assemblies). No scene's content is built here.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// A scene of the build settings.
    /// </summary>
    public struct Scene
    {
        /// <summary>
        /// The scene's name.
        /// </summary>
        public string name { get; internal set; }

        /// <summary>
        /// The scene's place in the build settings.
        /// </summary>
        public int buildIndex { get; internal set; }
    }

    /// <summary>
    /// Loads scenes; the first of the build settings is open at the start.
    /// </summary>
    public static class SceneManager
    {
        /// <summary>
        /// The scene names in build order, read when first needed.
        /// </summary>
        static string[] scenes;

        /// <summary>
        /// The build index of the open scene.
        /// </summary>
        static int active;

        /// <summary>
        /// The scene names in build order.
        /// </summary>
        static string[] Scenes
        {
            get { return scenes ??= File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "scenes.txt")); }
        }

        /// <summary>
        /// The open scene.
        /// </summary>
        public static Scene GetActiveScene()
        {
            return new Scene { name = Scenes[active], buildIndex = active };
        }

        /// <summary>
        /// Loads the scene of that name.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            Load(Array.IndexOf(Scenes, sceneName), sceneName);
        }

        /// <summary>
        /// Loads the scene at that build index.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Load(sceneBuildIndex, sceneBuildIndex);
        }

        /// <summary>
        /// Takes every object not given to DontDestroyOnLoad out of the scene and opens the scene
        /// at index; an index outside the build settings loads nothing and logs an error.
        /// </summary>
        static void Load(int index, object asked)
        {
            if (index < 0 || index >= Scenes.Length)
            {
                Debug.LogError("Scene '" + asked + "' couldn't be loaded because it has not been added to the build settings");
                return;
            }
            foreach (GameObject obj in Engine.objects.Where(o => !o.keepOnLoad).ToArray())
            {
                Engine.Remove(obj);
            }
            active = index;
        }
    }
}
