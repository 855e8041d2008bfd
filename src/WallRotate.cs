using UnityEngine;

/// <summary>
/// Rotates a wall or object around the world origin (0,0,0) on the Z-axis.
/// The direction of rotation can be set using an integer value.
/// </summary>
public class WallRotate : MonoBehaviour
{
    /// <summary>
    /// The rotation direction.
    /// Positive or negative values determine clockwise/counter-clockwise rotation.
    /// </summary>
    public int direction;

    /// <summary>
    /// Called once at the start. No logic needed here.
    /// </summary>
    void Start()
    {

    }

    /// <summary>
    /// Called once per frame to apply continuous rotation.
    /// Rotates around the world origin using the assigned direction.
    /// </summary>
    void Update()
    {
        // The -20 axis only sets the turning sense; direction is degrees per second, so 0 stops
        // the wall and a negative value reverses it.
        transform.RotateAround(Vector3.zero, new Vector3(0, 0, -20), direction * Time.deltaTime);
    }
}
