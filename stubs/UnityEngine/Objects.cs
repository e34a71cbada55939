// Stand-in for the Unity engine: objects and components, written from what src/ calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public override string ToString() => name;

        // Takes the object out of play, as SetActive(false) does.
        public static void Destroy(GameObject obj)
        {
            obj.SetActive(false);
        }

        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        /// <summary>
        /// A plain field that defaults to null. In Unity the tag starts as "Untagged", and setting
        /// a tag that is not defined throws.
        /// </summary>
        public string tag;
        public Transform transform;
        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        // Runs the new component's Awake at once. An added RectTransform replaces the Transform.
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            if (component is Transform added)
            {
                components.Remove(transform);
                transform = added;
            }
            components.Add(component);
            Call(component, "Awake", null);
            return component;
        }

        // Runs the method of that name, private ones included, on every component that has it.
        public void SendMessage(string methodName, object value = null)
        {
            // A component without the method is skipped silently here, while Unity's SendMessage
            // logs an error when no component receives it.
            foreach (var component in components.ToList())
            {
                Call(component, methodName, value);
            }
        }

        static void Call(Component component, string methodName, object value)
        {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            var args = method?.GetParameters().Length == 1 ? new[] { value } : null;
            method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
    }

    public enum ForceMode2D
    {
        Force,
        Impulse
    }

    // Mass 1: an impulse adds the force, a force adds it over one fixed step of 0.02 s.
    public class Rigidbody2D : Component
    {
        /// <summary>
        /// Nothing here moves the transform by this velocity, unlike Unity, whose physics step
        /// integrates it.
        /// </summary>
        public Vector2 velocity;

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            float step = mode == ForceMode2D.Impulse ? 1 : 0.02f;
            velocity = new Vector2(velocity.x + force.x * step, velocity.y + force.y * step);
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class Collision2D
    {
        public GameObject gameObject;
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public bool flipX;
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public void SetFloat(string name, float value)
        {
            parameters[name] = value;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public readonly List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
            Debug.Log("PlayOneShot " + clip);
        }
    }

    public class ParticleSystem : Component
    {
        public MainModule main { get; } = new MainModule();

        public class MainModule
        {
            public Color startColor;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// Set by the last Camera to wake. Unity instead finds the first enabled camera tagged
        /// MainCamera.
        /// </summary>
        public static Camera main;

        void Awake()
        {
            main = this;
        }
    }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }
}
