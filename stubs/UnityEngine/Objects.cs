// A stand-in for the Unity engine, not the engine: objects, components and transforms as the
// game's scripts use them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine holds; an object that has left the scene compares equal to null.
    /// </summary>
    public class Object
    {
        /// <summary>
        /// Whether the object has left the scene.
        /// </summary>
        internal bool destroyed;

        /// <summary>
        /// Removes the GameObject from the scene at the end of this frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        /// <summary>
        /// Removes the GameObject from the scene at the end of the frame t seconds from now.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            Engine.destroys.Add(((GameObject)obj, Time.clock + t));
        }

        /// <summary>
        /// Makes a live copy of a GameObject (or prefab) in the scene at the given position and rotation.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)(Object)(original as GameObject).Copy(position, rotation);
        }

        /// <summary>
        /// Returns the first T on an active object in the scene, or null.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Returns every T on the active objects in the scene.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToArray();
        }

        /// <summary>
        /// Keeps the GameObject in the scene when another scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).keepOnLoad = true;
        }

        /// <summary>
        /// Unity's equality: an object that has left the scene equals null.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aGone = a is null || a.destroyed;
            bool bGone = b is null || b.destroyed;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }

        /// <summary>
        /// The negation of ==.
        /// </summary>
        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }
    }

    /// <summary>
    /// An object of the open scene, holding components; a new one joins the scene.
    /// </summary>
    public sealed class GameObject : Object
    {
        /// <summary>
        /// The object's name.
        /// </summary>
        public string name;

        /// <summary>
        /// The object's tag.
        /// </summary>
        public string tag = "Untagged";

        /// <summary>
        /// The components, the Transform first.
        /// </summary>
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// Whether the object was given to DontDestroyOnLoad.
        /// </summary>
        internal bool keepOnLoad;

        /// <summary>
        /// Creates a named object with a Transform in the open scene.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        /// <summary>
        /// The object's Transform.
        /// </summary>
        public Transform transform { get; }

        /// <summary>
        /// Whether the object is active; an inactive one (a prefab) gets no calls and is not found.
        /// </summary>
        public bool activeSelf { get; private set; } = true;

        /// <summary>
        /// Activates or deactivates the object.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Adds a component and calls its Awake.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            Engine.Call(component, "Awake", null);
            return component;
        }

        /// <summary>
        /// Returns the first component of type T, or null.
        /// </summary>
        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the named method, private ones too, on each component that has it.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                Engine.Call(component, methodName, value);
            }
        }

        /// <summary>
        /// Makes an active copy in the scene with a copy of each component, then calls their Awake.
        /// </summary>
        internal GameObject Copy(Vector3 position, Quaternion rotation)
        {
            GameObject copy = new GameObject(name + "(Clone)") { tag = tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component component in components.Where(c => !(c is Transform)))
            {
                Component clone = component.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (Component component in copy.components)
            {
                Engine.Call(component, "Awake", null);
            }
            return copy;
        }
    }

    /// <summary>
    /// A part of a GameObject.
    /// </summary>
    public class Component : Object
    {
        /// <summary>
        /// The GameObject this component is on.
        /// </summary>
        public GameObject gameObject { get; internal set; }

        /// <summary>
        /// The GameObject's Transform.
        /// </summary>
        public Transform transform
        {
            get { return gameObject.transform; }
        }

        /// <summary>
        /// Returns the first component of type T on the same GameObject, or null.
        /// </summary>
        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// There is no transform hierarchy, so this looks at the GameObject itself.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component
        {
            return GetComponent<T>();
        }

        /// <summary>
        /// A copy with the same field values.
        /// </summary>
        internal Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    /// <summary>
    /// A component that can be turned off.
    /// </summary>
    public class Behaviour : Component
    {
        /// <summary>
        /// Whether the engine calls Start and Update.
        /// </summary>
        public bool enabled = true;
    }

    /// <summary>
    /// Base of the game's scripts.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Calls the named method time seconds from now, then every repeatRate seconds, while the
        /// object is in the scene.
        /// </summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invocation { target = this, methodName = methodName, due = Time.clock + time, repeatRate = repeatRate });
        }
    }

    /// <summary>
    /// Position and rotation in world space.
    /// </summary>
    public class Transform : Component
    {
        /// <summary>
        /// The position.
        /// </summary>
        public Vector3 position;

        /// <summary>
        /// The rotation.
        /// </summary>
        public Quaternion rotation = Quaternion.identity;

        /// <summary>
        /// The rotation applied to (1, 0, 0).
        /// </summary>
        public Vector3 right
        {
            get { return rotation * new Vector3(1, 0, 0); }
        }

        /// <summary>
        /// Turns by Euler angles in local space.
        /// </summary>
        public void Rotate(Vector3 eulers)
        {
            rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
        }

        /// <summary>
        /// Turns position and rotation by angle degrees around axis through point.
        /// </summary>
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion turn = Quaternion.AngleAxis(angle, axis);
            position = point + turn * (position - point);
            rotation = turn * rotation;
        }

        /// <summary>
        /// Points the local forward at the target with no roll against world up; a target straight
        /// above or below gets a pitch of 90 degrees.
        /// </summary>
        public void LookAt(Transform target)
        {
            Vector3 d = target.position - position;
            float pitch = -System.MathF.Atan2(d.y, System.MathF.Sqrt(d.x * d.x + d.z * d.z));
            float yaw = System.MathF.Atan2(d.x, d.z);
            rotation = Quaternion.Euler(pitch * 180f / System.MathF.PI, yaw * 180f / System.MathF.PI, 0);
        }
    }
}
