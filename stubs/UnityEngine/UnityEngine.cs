// A stand-in for the Unity engine, not the engine itself: only the UnityEngine members that the
// scripts in src/ call, each doing its plain work, and what the example needs to play the
// engine's part (making objects, adding scripts, sending them messages by name).
// There is no physics simulation: no gravity, no contact detection, and velocity moves nothing;
// the example tells contacts.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("example")]

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 up { get { return new Vector2(0, 1); } }
        public static Vector2 left { get { return new Vector2(-1, 0); } }
        public static Vector2 right { get { return new Vector2(1, 0); } }

        public static Vector2 operator *(Vector2 v, float d)
        {
            return new Vector2(v.x * d, v.y * d);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 down { get { return new Vector3(0, -1, 0); } }
        public static Vector3 back { get { return new Vector3(0, 0, -1); } }

        public static Vector3 operator *(Vector3 v, float d)
        {
            return new Vector3(v.x * d, v.y * d, v.z * d);
        }
    }

    public static class Mathf
    {
        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }
    }

    public static class Time
    {
        internal const float fixedDeltaTime = 0.02f;

        // The scripts read it inside FixedUpdate, where it is the fixed step.
        public static float deltaTime { get { return fixedDeltaTime; } }
    }

    public static class Input
    {
        // The mouse button that the example presses during the current frame, or -1.
        internal static int buttonDown = -1;

        public static bool GetMouseButtonDown(int button)
        {
            return button == buttonDown;
        }
    }

    public static class Application
    {
        internal static string levelToLoad;
        internal static bool quit;

        public static void LoadLevel(string name)
        {
            levelToLoad = name;
        }

        public static void Quit()
        {
            quit = true;
        }
    }

    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            // Removes the object at once and does nothing for a component. Unity instead defers
            // destruction to the end of the frame, can destroy a single component, and destroys a
            // GameObject's children along with it.
            GameObject.scene.Remove(obj as GameObject);
        }
    }

    public class GameObject : Object
    {
        // Every object of the loaded scene, in the order it was made.
        internal static readonly List<GameObject> scene = new List<GameObject>();

        readonly List<Component> components = new List<Component>();
        bool activeSelf = true;
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                    return found;
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // No Awake or OnEnable is called here; Unity calls them when a script is added to an
            // active object.
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>
        /// Calls the method of that name on each script of an active object, as Unity's SendMessage
        /// does, giving each script its Start first; tells whether any script took it.
        /// </summary>
        internal bool SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy)
                return false;
            bool taken = false;
            foreach (Component component in components.ToArray())
            {
                MonoBehaviour script = component as MonoBehaviour;
                if (script == null)
                    continue;
                if (!script.started)
                {
                    script.started = true;
                    Call(script, "Start", null);
                }
                taken |= Call(script, methodName, value);
            }
            return taken;
        }

        static bool Call(MonoBehaviour script, string methodName, object value)
        {
            MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return false;
            method.Invoke(script, method.GetParameters().Length == 0 ? null : new[] { value });
            return true;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class Transform : Component
    {
        internal Transform parent;
        Vector3 localPosition;
        Vector3 angles;

        // The world position: a child keeps its offset from its parent.
        public Vector3 position
        {
            get
            {
                Vector3 origin = parent == null ? Vector3.zero : parent.position;
                return new Vector3(origin.x + localPosition.x, origin.y + localPosition.y, origin.z + localPosition.z);
            }
            set
            {
                Vector3 origin = parent == null ? Vector3.zero : parent.position;
                localPosition = new Vector3(value.x - origin.x, value.y - origin.y, value.z - origin.z);
            }
        }

        // Each angle is kept in [0, 360), as Unity reports them.
        public Vector3 eulerAngles
        {
            get { return angles; }
            set { angles = new Vector3(Turn(value.x), Turn(value.y), Turn(value.z)); }
        }

        static float Turn(float degrees)
        {
            return degrees - 360f * (float)Math.Floor(degrees / 360f);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 world = position;
            this.parent = parent;
            if (worldPositionStays)
                position = world;
        }

        public void Translate(Vector3 translation)
        {
            // Adds the offset in the parent's space and ignores the object's own rotation. Unity's
            // Translate with no Space argument moves along the object's own rotated axes.
            localPosition = new Vector3(localPosition.x + translation.x, localPosition.y + translation.y, localPosition.z + translation.z);
        }

        public void Rotate(Vector3 eulers)
        {
            eulerAngles = new Vector3(angles.x + eulers.x, angles.y + eulers.y, angles.z + eulers.z);
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;

        // Unity's default force mode: the force acts for one fixed step.
        public void AddForce(Vector3 force)
        {
            float scale = Time.fixedDeltaTime / mass;
            velocity = new Vector3(velocity.x + force.x * scale, velocity.y + force.y * scale, velocity.z + force.z * scale);
        }
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class Collision
    {
        public GameObject gameObject { get; private set; }

        internal Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }

    public static class Physics
    {
        /// <summary>
        /// True when the ray meets an active object's BoxCollider within maxDistance; a box that
        /// the origin lies inside is left out. Boxes are taken as axis-aligned, unscaled.
        /// </summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
        {
            float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
            float[] from = { origin.x, origin.y, origin.z };
            float[] along = { direction.x / length, direction.y / length, direction.z / length };
            foreach (GameObject gameObject in GameObject.scene)
            {
                BoxCollider box = gameObject.GetComponent<BoxCollider>();
                if (box == null || !gameObject.activeInHierarchy)
                    continue;
                Vector3 centre = gameObject.transform.position;
                float[] middle = { centre.x, centre.y, centre.z };
                float[] half = { box.size.x / 2f, box.size.y / 2f, box.size.z / 2f };
                float enter = 0f, exit = maxDistance;
                bool inside = true;
                for (int axis = 0; axis < 3; axis++)
                {
                    float low = middle[axis] - half[axis] - from[axis], high = middle[axis] + half[axis] - from[axis];
                    inside &= low <= 0f && high >= 0f;
                    if (along[axis] == 0f)
                    {
                        if (low > 0f || high < 0f)
                            exit = -1f;
                        continue;
                    }
                    float near = Math.Min(low / along[axis], high / along[axis]);
                    float far = Math.Max(low / along[axis], high / along[axis]);
                    enter = Math.Max(enter, near);
                    exit = Math.Min(exit, far);
                }
                if (!inside && enter <= exit)
                    return true;
            }
            return false;
        }
    }
}
