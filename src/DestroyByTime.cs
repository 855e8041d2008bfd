using UnityEngine;

/// <summary>
/// Destroys the GameObject after a set amount of time.
/// </summary>
public class DestroyByTime : MonoBehaviour
{
    /// <summary>
    /// The lifetime in seconds before the object is destroyed.
    /// </summary>
    public float lifetime;

    /// <summary>
    /// Called on start; destroys the object after "lifetime".
    /// </summary>
    void Start()
    {
        // The second argument delays destruction by lifetime seconds; with zero the object is
        // removed at the end of the frame.
        Destroy(gameObject, lifetime);
        Debug.Log("where you");
    }

    /// <summary>
    /// Update is called once per frame (unused here).
    /// </summary>
    void Update()
    {

    }
}
