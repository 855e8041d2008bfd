using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a freshly loaded "Base Level" with no key held, and builds what the scene holds.
/// </summary>
public abstract class SceneTest
{
    /// <summary>
    /// Releases every key and loads the first level.
    /// </summary>
    protected SceneTest()
    {
        foreach (KeyCode key in System.Enum.GetValues<KeyCode>())
        {
            Input.SetKey(key, false);
        }
        SceneManager.LoadScene("Base Level");
    }

    /// <summary>
    /// Runs frames of a quarter second through the engine's loop.
    /// </summary>
    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.RunFrame(0.25f);
        }
    }

    /// <summary>
    /// A new object in the scene at (x, y, 0).
    /// </summary>
    protected static GameObject Make(string name, float x, float y)
    {
        GameObject obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y, 0);
        return obj;
    }

    /// <summary>
    /// A shot prefab with the given tag.
    /// </summary>
    protected static GameObject Prefab(string tag)
    {
        GameObject prefab = new GameObject("Shot") { tag = tag };
        prefab.SetActive(false);
        prefab.AddComponent<Rigidbody2D>();
        prefab.AddComponent<CircleCollider2D>();
        return prefab;
    }

    /// <summary>
    /// The live shots in the scene with the given tag, in the order they were made.
    /// </summary>
    protected static Rigidbody2D[] Shots(string tag)
    {
        return Object.FindObjectsOfType<Rigidbody2D>().Where(s => s.gameObject.tag == tag).ToArray();
    }

    /// <summary>
    /// Delivers a contact with the other object as physics would.
    /// </summary>
    protected static void Touch(GameObject obj, GameObject other)
    {
        obj.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>() ?? other.AddComponent<CircleCollider2D>());
    }

    /// <summary>
    /// Asserts the x and y of a vector to three places.
    /// </summary>
    protected static void AssertAt(Vector3 actual, float x, float y)
    {
        Assert.Equal(x, actual.x, 3);
        Assert.Equal(y, actual.y, 3);
    }

    /// <summary>
    /// The name of the open scene.
    /// </summary>
    protected static string Open()
    {
        return SceneManager.GetActiveScene().name;
    }
}
