// Stand-in for the Unity engine: only the UnityEngine members that the game's scripts call, and what the
// engine's part (examples/Battle) needs to build a scene and set the scripts going. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T FindObjectOfType<T>() where T : Object
        {
            // This searches every object in the scene, inactive ones too, unlike Unity, which
            // skips inactive objects.
            return GameObject.Scene.SelectMany(gameObject => gameObject.GetComponents<T>()).FirstOrDefault();
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            return new T();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }

        public void SetParent(Transform parent)
        {
            // Here the old parent keeps this child in its list and a null parent throws, unlike
            // Unity, which moves the child and takes null as the root.
            this.parent = parent;
            parent.children.Add(this);
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        // The objects of the loaded scene
        internal static readonly List<GameObject> Scene = new List<GameObject>();
        private readonly List<Component> _components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            _components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return GetComponents<T>().FirstOrDefault();
        }

        internal IEnumerable<T> GetComponents<T>()
        {
            return _components.OfType<T>();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponents<T>().Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>())).ToArray();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Debug.Log("(plays " + clip.name + ")");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public static class Random
    {
        private static readonly System.Random Generator = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return Generator.Next(minInclusive, maxExclusive);
        }
    }

    public class HideInInspector : Attribute
    {
    }

    public class SerializeField : Attribute
    {
    }

    public class CreateAssetMenuAttribute : Attribute
    {
        public string fileName;
        public string menuName;
        public int order;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scenes in the build, by name: the engine's part fills it
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        // Drops the loaded scene, builds the named one, then calls Awake and then Start on its components
        public static void LoadScene(string sceneName)
        {
            // This loads at once, within the call, unlike Unity, where LoadScene completes on the
            // next frame. An unknown name throws KeyNotFoundException here, where Unity logs an
            // error.
            GameObject.Scene.Clear();
            Scenes[sceneName]();
            Component[] components = GameObject.Scene.SelectMany(gameObject => gameObject.GetComponents<Component>()).ToArray();
            foreach (string message in new[] { "Awake", "Start" })
            {
                foreach (Component component in components)
                {
                    component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
                }
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData
    {
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public void OnDeselect(BaseEventData eventData)
        {
        }

        public class ButtonClickedEvent
        {
            private readonly List<Action> _listeners = new List<Action>();

            public void AddListener(Action call)
            {
                _listeners.Add(call);
            }

            public void RemoveAllListeners()
            {
                _listeners.Clear();
            }

            // A click: runs the listeners added before it, even those that a listener removes
            public void Invoke()
            {
                foreach (Action call in _listeners.ToArray())
                {
                    call();
                }
            }
        }
    }
}
