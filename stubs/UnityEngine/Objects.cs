// Stand-in for the Unity engine: objects, their components and the components the scripts use.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal virtual bool Alive => true;

        // An object that was destroyed, like null, tests false.
        public static implicit operator bool(Object o) => o is not null && o.Alive;

        // Goes at the end of the frame.
        public static void Destroy(Object obj)
        {
            if (obj is GameObject g) g.doomed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            if (target is GameObject g) g.kept = true;
        }

        // A clone whose references to the original's own object or components point at the clone's.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name + "(Clone)") { tag = original.tag, active = original.active };
            clone.components.Clear();
            var map = new Dictionary<object, object> { [original] = clone };
            foreach (var c in original.components)
                clone.components.Add((Component)(map[c] = c.MemberwiseClone()));
            foreach (var c in clone.components)
            {
                for (var type = c.GetType(); type != null; type = type.BaseType)
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(c) is object value && map.TryGetValue(value, out var mapped))
                            field.SetValue(c, mapped);
                if (c is Behaviour b) b.started = false;
            }
            clone.transform = clone.GetComponent<Transform>();
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal bool active = true, doomed, destroyed, kept;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        internal override bool Alive => !destroyed;

        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Works on inactive objects too.
        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        // Only active objects are found.
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.active && g.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject;

        internal override bool Alive => gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool started;
    }

    // The scripts' messages (Start, Update, ...) are private methods, which Engine calls by name.
    public class MonoBehaviour : Behaviour { }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 up => new Vector3(
            2 * (rotation.x * rotation.y - rotation.w * rotation.z),
            1 - 2 * (rotation.x * rotation.x + rotation.z * rotation.z),
            2 * (rotation.y * rotation.z + rotation.w * rotation.x));
    }

    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
    }

    // What a player would hear is printed.
    public class AudioSource : Behaviour
    {
        public void Play() => Console.WriteLine("sound " + gameObject.name);
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}

namespace UnityEngine.Audio
{
    // Nothing calls it: it stands here so that Sound_Bouton's using finds its namespace.
    public class AudioMixer : Object { }
}
