// A stand-in for the Unity engine, not the engine: the frame loop, time, input, log and application
// that a host (the example, the tests) drives.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// The open scene's objects and the engine's loop, which the host runs frame by frame.
    /// </summary>
    public static class Engine
    {
        /// <summary>
        /// A pending InvokeRepeating.
        /// </summary>
        internal sealed class Invocation
        {
            /// <summary>
            /// The behaviour to call.
            /// </summary>
            public MonoBehaviour target;

            /// <summary>
            /// The method's name.
            /// </summary>
            public string methodName;

            /// <summary>
            /// The time of the next call.
            /// </summary>
            public double due;

            /// <summary>
            /// Seconds between calls.
            /// </summary>
            public float repeatRate;
        }

        /// <summary>
        /// The objects in the open scene.
        /// </summary>
        internal static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>
        /// Objects to remove, with the time it is due.
        /// </summary>
        internal static readonly List<(GameObject obj, double due)> destroys = new List<(GameObject, double)>();

        /// <summary>
        /// The pending InvokeRepeating calls.
        /// </summary>
        internal static readonly List<Invocation> invokes = new List<Invocation>();

        /// <summary>
        /// The behaviours whose Start has run.
        /// </summary>
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        /// <summary>
        /// Runs one frame: time moves on by deltaTime times the time scale; Start, then Update, for
        /// each enabled behaviour of each active object; the invokes whose time has come; then the
        /// due removals.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime * Time.timeScale;
            Time.clock += Time.deltaTime;
            MonoBehaviour[] behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
            foreach (MonoBehaviour behaviour in behaviours.Where(Runs))
            {
                if (started.Add(behaviour))
                {
                    Call(behaviour, "Start", null);
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(b => Runs(b) && started.Contains(b)))
            {
                Call(behaviour, "Update", null);
            }
            invokes.RemoveAll(i => i.target.destroyed);
            foreach (Invocation invocation in invokes.ToArray())
            {
                if (!invocation.target.destroyed && invocation.due <= Time.clock)
                {
                    invocation.due += invocation.repeatRate;
                    Call(invocation.target, invocation.methodName, null);
                }
            }
            GameObject[] due = destroys.Where(d => d.due <= Time.clock).Select(d => d.obj).ToArray();
            destroys.RemoveAll(d => d.due <= Time.clock);
            foreach (GameObject obj in due)
            {
                Remove(obj);
            }
        }

        /// <summary>
        /// Whether a behaviour gets Start and Update now.
        /// </summary>
        static bool Runs(MonoBehaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeSelf && !behaviour.destroyed;
        }

        /// <summary>
        /// Takes an object and its components out of the scene, calling their OnDestroy once.
        /// </summary>
        internal static void Remove(GameObject obj)
        {
            if (objects.Remove(obj))
            {
                obj.components.ForEach(c => Call(c, "OnDestroy", null));
            }
            obj.destroyed = true;
            obj.components.ForEach(c => c.destroyed = true);
        }

        /// <summary>
        /// Calls a method by name, private ones too, with the value if it takes one; does nothing
        /// where the component has no such method.
        /// </summary>
        internal static void Call(Component target, string methodName, object value)
        {
            MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            object[] args = method?.GetParameters().Length == 1 ? new[] { value } : null;
            method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    /// <summary>
    /// The frame's clock.
    /// </summary>
    public static class Time
    {
        /// <summary>
        /// Seconds since the start, kept in double so that frame sums stay exact.
        /// </summary>
        internal static double clock;

        /// <summary>
        /// The last frame's length in seconds.
        /// </summary>
        public static float deltaTime { get; internal set; }

        /// <summary>
        /// How fast time runs: 1 is normal, 0 stops it.
        /// </summary>
        public static float timeScale { get; set; } = 1;

        /// <summary>
        /// The time at the start of this frame.
        /// </summary>
        public static float time
        {
            get { return (float)clock; }
        }
    }

    /// <summary>
    /// The keys the scripts read.
    /// </summary>
    public enum KeyCode
    {
        /// <summary>The space bar.</summary>
        Space,
        /// <summary>The right arrow.</summary>
        RightArrow,
        /// <summary>The left arrow.</summary>
        LeftArrow
    }

    /// <summary>
    /// The keyboard, as the host holds it.
    /// </summary>
    public static class Input
    {
        /// <summary>
        /// The keys held down.
        /// </summary>
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

        /// <summary>
        /// Whether the key is held down.
        /// </summary>
        public static bool GetKey(KeyCode key)
        {
            return held.Contains(key);
        }

        /// <summary>
        /// The host presses or releases a key.
        /// </summary>
        public static void SetKey(KeyCode key, bool down)
        {
            if (down)
            {
                held.Add(key);
            }
            else
            {
                held.Remove(key);
            }
        }
    }

    /// <summary>
    /// The log.
    /// </summary>
    public static class Debug
    {
        /// <summary>
        /// Writes a message to standard output.
        /// </summary>
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }

        /// <summary>
        /// Writes an error to standard error.
        /// </summary>
        public static void LogError(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }

    /// <summary>
    /// The running game.
    /// </summary>
    public static class Application
    {
        /// <summary>
        /// Whether the game asked to quit, for the host to end on.
        /// </summary>
        public static bool quitRequested { get; private set; }

        /// <summary>
        /// Asks to quit.
        /// </summary>
        public static void Quit()
        {
            quitRequested = true;
        }
    }
}
