// Stand-in for Unity 4's scene objects: game objects, the transform hierarchy, components and
// behaviours. Only the members that the game's scripts and the host call; Host runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string ownName;
        public virtual string name { get { return ownName; } set { ownName = value; } }
        internal bool destroyed;

        /// <summary>False when null or destroyed.</summary>
        public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

        /// <summary>Copies a game object and its components into the current scene at that place.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component c in source.components)
                if (!(c is Transform)) copy.Attach(c.Copy());
            return copy;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.kept = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true, kept;
        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Host.objects.Add(this);
        }

        /// <summary>The first active object of that name in the scene, else null.</summary>
        public static GameObject Find(string name)
        {
            return Host.objects.FirstOrDefault(o => !o.destroyed && o.name == name && o.activeInHierarchy);
        }

        public void SetActive(bool value) { activeSelf = value; }
        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

        public T AddComponent<T>() where T : Component, new()
        {
            foreach (RequireComponent r in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.type) == null) Attach((Component)Activator.CreateInstance(r.type));
            return (T)Attach(new T());
        }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour) Host.Call((MonoBehaviour)c, "Awake");
            return c;
        }

        Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        /// <summary>This object's and all its active descendants' components of that type.</summary>
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            var found = new List<T>();
            if (activeInHierarchy) found.AddRange(components.OfType<T>());
            foreach (Transform child in transform.children) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
            return found.ToArray();
        }

        /// <summary>Calls the method, private or public, on each behaviour of an active object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy) return;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
                Host.Call(b, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public GUITexture guiTexture { get { return gameObject.guiTexture; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
        public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }

        /// <summary>A copy of this component, to be attached to another object; a behaviour starts anew.</summary>
        internal Component Copy()
        {
            Component c = (Component)MemberwiseClone();
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null) b.started = false;
            return c;
        }
    }

    /// <summary>Parent and children; a child's position follows its parent's (rotation is its own).</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;

        /// <summary>Setting the parent keeps the world position, as in Unity.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = world;
            }
        }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Vector3 localEulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        /// <summary>Turns about the local axes, in degrees.</summary>
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
        }

        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public static void print(object message) { Debug.Log(message); }

        public void StartCoroutine(IEnumerator routine) { Host.StartCoroutine(this, routine); }
        public void StartCoroutine(string methodName)
        {
            MethodInfo m = Host.Method(GetType(), methodName);
            Host.StartCoroutine(this, (IEnumerator)m.Invoke(this, null), methodName);
        }

        /// <summary>Ends every coroutine of this behaviour started by that method name.</summary>
        public void StopCoroutine(string methodName) { Host.StopCoroutine(this, methodName); }

        public void Invoke(string methodName, float time) { Host.Schedule(this, methodName, time, -1); }
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Host.Schedule(this, methodName, time, repeatRate);
        }
    }

    public class Texture : Object
    {
        public Texture(string name) { this.name = name; }
    }

    /// <summary>A blank placeholder: a name and no pixels.</summary>
    public class Texture2D : Texture
    {
        public Texture2D(string name) : base(name) { }
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
        public Rect pixelInset;

        /// <summary>Viewport position times the screen, plus the inset; y grows upward.</summary>
        public Rect GetScreenRect()
        {
            Vector3 p = transform.position;
            return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }
    }

    public class GUIText : Behaviour
    {
        public string text = "";
        public int fontSize;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    /// <summary>Forces become velocity and velocity becomes position on the fixed step (mass 1).
    /// Gravity and collisions are not simulated.</summary>
    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity;
        internal Vector3 force;

        public void AddRelativeForce(Vector3 relativeForce) { force = force + transform.rotation * relativeForce; }

        internal void Step(float dt)
        {
            velocity = velocity + force * dt;
            force = Vector3.zero;
            transform.position = transform.position + velocity * dt;
        }
    }

    /// <summary>The torque is held; wheels are not simulated.</summary>
    public class WheelCollider : Component
    {
        public float motorTorque;
    }

    /// <summary>A trigger box of that size around its object.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    /// <summary>A 2D trigger box of that size around its object.</summary>
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);
    }
}
