// A stand-in for Unity's engine (not Unity itself): scene objects, their components, and the assets the
// scripts name. Art is never loaded: a texture, material or font is a blank placeholder with a name.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// Only GameObjects can be cloned here; any other original becomes null and throws. Unity
        /// also clones a component's whole GameObject and returns the copied component.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
            Engine.Instantiate(original as GameObject, position, rotation);

        public static void Destroy(Object obj) => Destroy(obj, 0);

        /// <summary>
        /// A component passed here is ignored in this stub, unlike Unity, which removes that
        /// component from its object.
        /// </summary>
        public static void Destroy(Object obj, float t) => Engine.Destroy(obj as GameObject, t);
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal readonly bool inScene;
        internal bool destroyed;
        internal double destroyAt = double.MaxValue;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            this.inScene = inScene;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            if (inScene) Engine.scene.Add(this);
        }

        public Transform transform { get; }

        public static GameObject Find(string name) => Engine.scene.Find(g => g.name == name && !g.destroyed);

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(need.type) == null) AddComponent(need.type);
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (inScene) Engine.loaded.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public void SendMessage(string methodName)
        {
            foreach (var c in components.ToArray()) Engine.Send(c, methodName);
        }

        /// <summary>
        /// The options are ignored and a message with no receiver passes silently. Unity, with the
        /// default RequireReceiver, logs an error.
        /// </summary>
        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName);
    }

    public class Component : Object
    {
        internal bool started;

        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public Component GetComponent(Type type) => gameObject.GetComponent(type);

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component Copy() => (Component)MemberwiseClone();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.StartCoroutine(this, Repeat(methodName, time, repeatRate));

        IEnumerator Repeat(string methodName, float time, float repeatRate)
        {
            yield return new WaitForSeconds(time);
            while (true)
            {
                Engine.Send(this, methodName);
                yield return new WaitForSeconds(repeatRate);
            }
        }

        public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
        public Vector3 forward => rotation * new Vector3(0, 0, 1);
        public Vector3 up => rotation * new Vector3(0, 1, 0);
    }

    public class Rigidbody : Component
    {
        public float mass { get; set; } = 1;
        public Vector3 velocity { get; set; }
        bool kinematic;
        public bool isKinematic
        {
            get => kinematic;
            // Made kinematic, a body is taken out of physics at rest.
            set { kinematic = value; if (value) velocity = new Vector3(0, 0, 0); }
        }
        public bool useGravity { get; set; } = true;
        public RigidbodyConstraints constraints { get; set; }

        public void AddForce(Vector3 force)
        {
            if (!isKinematic) velocity = velocity + force * (Engine.Delta / mass);
        }

        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
    }

    public class Collider : Component
    {
        public bool isTrigger { get; set; }
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
        public Collider collider => gameObject.GetComponent<Collider>();
    }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public Material material { get; set; }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;

        /// <summary>
        /// This takes the first enabled camera in the scene whatever its tag, unlike Unity, which
        /// looks only for a camera tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (var g in Engine.scene)
                    if (g.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }

        /// <summary>
        /// Every ray here is parallel to the camera's forward, offset by one unit per 100 pixels
        /// from the screen centre, and fieldOfView is ignored. Unity's perspective camera spreads
        /// its rays from the camera position.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray(
            transform.position + new Vector3((position.x - Screen.width / 2f) / 100, (position.y - Screen.height / 2f) / 100, 0),
            transform.forward);
    }

    public class Animation : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// The animation name is ignored and isPlaying stays true until Stop, unlike Unity, where
        /// it turns false when the clip ends.
        /// </summary>
        public void Play(string animation) => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying never turns false in this stub, while Unity's goes false when the clip
        /// finishes.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    /// <summary>Starts switched off: the game's emitters wait for their script to switch them on.</summary>
    public class ParticleEmitter : Component
    {
        public bool enabled { get; set; }

        public void ClearParticles() { }
    }

    public struct JointMotor
    {
        public float targetVelocity;
    }

    public class HingeJoint : Component
    {
        public JointMotor motor { get; set; }
    }

    public enum RigidbodyConstraints { None }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Material : Object { }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Font : Object { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type type;

        public RequireComponent(Type requiredComponent) { type = requiredComponent; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
