// Plain stand-in for the Unity engine, which can't be had here: objects and the components the scripts use.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object tests false, as the engine's objects do.
        public static implicit operator bool(Object o) => (object)o != null && !o.destroyed;

        public static void Destroy(Object obj, float t = 0)
        {
            if ((object)obj != null) Host.doomed.Add((obj, Time.time + t));
        }

        // Clones the GameObject with a shallow copy of each component; returns the clone or its component of original's kind.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var clone = new GameObject(source.name) { tag = source.tag };
            clone.components.Clear();
            foreach (var component in source.components)
            {
                var copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                if (copy is MonoBehaviour behaviour) behaviour.started = false;
                clone.components.Add(copy);
            }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            foreach (var behaviour in clone.components.OfType<MonoBehaviour>().ToList()) Host.Call(behaviour, "Awake");
            return original is GameObject ? clone : clone.components[source.components.IndexOf((Component)original)];
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            AddComponent<Transform>();
            Host.scene.Add(this);
        }

        public GameObject gameObject => this;
        public Transform transform => GetComponent<Transform>();
        public Collider collider => GetComponent<Collider>();
        public Animation animation => GetComponent<Animation>();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour behaviour) Host.Call(behaviour, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
        /// <summary>
        /// Any tag string works here and an unmatched one gives null, unlike Unity, which throws
        /// for a tag that is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag) => Host.scene.FirstOrDefault(o => o.tag == tag);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public Collider collider => gameObject.collider;
        public Animation animation => gameObject.animation;
        public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
        public AudioSource audio => gameObject.GetComponent<AudioSource>();
        public Light light => gameObject.GetComponent<Light>();
        public GUIText guiText => gameObject.GetComponent<GUIText>();
        public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        public void StartCoroutine(IEnumerator routine) => Host.Resume(new Host.Routine { owner = this, steps = routine });
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 forward => rotation * Vector3.forward;
        public void Translate(Vector3 translation) => position += rotation * translation;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
        public void Rotate(float xAngle, float yAngle, float zAngle) => rotation *= Quaternion.Euler(xAngle, yAngle, zAngle);
        public void LookAt(Transform target) => rotation = Quaternion.LookRotation(target.position - position);
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }

    public class Collider : Component
    {
        public bool isTrigger;
    }

    public class SphereCollider : Collider
    {
        public float radius = 0.5f;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        // Mass 1 over the engine's default fixed step of 0.02 s.
        public void AddForce(Vector3 force) => velocity += force * 0.02f;
    }

    public class Collision
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Animation : Behaviour
    {
        public WrapMode wrapMode;
        readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        /// <summary>
        /// An unknown clip name creates an empty state here, where Unity's indexer gives null.
        /// </summary>
        public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();
        public bool IsPlaying(string name) => this[name].enabled;

        /// <summary>
        /// Play only enables the named state and disables all others; nothing advances, so
        /// IsPlaying stays true until the next Play. In Unity, a clip that does not loop stops
        /// playing at its end.
        /// </summary>
        public void Play(string animation)
        {
            foreach (var state in states.Values) state.enabled = false;
            this[animation].enabled = true;
        }
    }

    public class AnimationState
    {
        public float speed = 1;
        public bool enabled;
    }

    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        public bool isPlaying;
        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
        /// <summary>
        /// Here this only logs "Played clip" with the clip's name; unlike Unity, it plays no sound
        /// and makes no object.
        /// </summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1) => Debug.Log("Played clip " + clip?.name);
    }

    public class Light : Behaviour
    {
        public float intensity, range;
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }

    public class ParticleEmitter : Component
    {
        public float maxEmission;
    }

    public class Texture : Object { }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
