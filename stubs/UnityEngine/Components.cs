// A stand-in for the Unity engine, not the engine: physics and sound components that hold their
// state and leave the work (moving, contacts, playing) to the host.
namespace UnityEngine
{
    /// <summary>
    /// A body that keeps the velocity the scripts give it; there is no physics to move it.
    /// </summary>
    public class Rigidbody2D : Component
    {
        /// <summary>
        /// The velocity.
        /// </summary>
        public Vector3 velocity;
    }

    /// <summary>
    /// A 2D collider; the host delivers contacts as SendMessage("OnTriggerEnter2D", collider).
    /// </summary>
    public class Collider2D : Behaviour
    {
    }

    /// <summary>
    /// A circular 2D collider.
    /// </summary>
    public class CircleCollider2D : Collider2D
    {
    }

    /// <summary>
    /// A sound source that plays from its start, as with play on awake.
    /// </summary>
    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Whether it plays.
        /// </summary>
        public bool isPlaying { get; private set; } = true;

        /// <summary>
        /// Stops playing.
        /// </summary>
        public void Stop()
        {
            isPlaying = false;
        }
    }
}
