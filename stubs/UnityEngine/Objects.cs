// Stand-in for the Unity engine, which can't be had here (see README.md): the objects, components
// and behaviours that the scripts use, with only the members that they call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>False for null and, as in the engine, for an object that has been destroyed.</summary>
        public static implicit operator bool(Object obj) { return obj is object && !obj.destroyed; }

        /// <summary>Destroys a game object at the end of the frame; null is ignored.</summary>
        public static void Destroy(Object obj) { Engine.Destroy(obj as GameObject); }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; private set; }
        public SceneManagement.Scene scene { get; private set; }

        /// <summary>Naming typeof(RectTransform) makes its transform a RectTransform, as UI objects have.</summary>
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            scene = Engine.SceneForNewObject();
            transform = Attach(components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform());
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = Attach(new T());
            if (component is MonoBehaviour behaviour) Engine.Awake(behaviour);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public static GameObject FindGameObjectWithTag(string tag) { return Engine.objects.FirstOrDefault(o => o.tag == tag); }

        T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        internal void DestroyNow()
        {
            if (destroyed) return;
            destroyed = true;
            foreach (Component component in components) component.destroyed = true;
            foreach (Transform child in transform.children.ToArray()) child.gameObject.DestroyNow();
            transform.parent = null;
            Engine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

        /// <summary>This object's components of type T, then its children's, depth first.</summary>
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return transform.SelfAndDescendants().SelectMany(t => t.gameObject.components.OfType<T>()).ToArray();
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        public Vector3 position { get; set; }
        public Vector3 eulerAngles { get; set; }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public void Translate(Vector3 translation) { position = position + translation; }
        public void Rotate(Vector3 eulers) { eulerAngles = eulerAngles + eulers; }

        internal IEnumerable<Transform> SelfAndDescendants()
        {
            return new[] { this }.Concat(children.SelectMany(c => c.SelfAndDescendants()));
        }
    }

    public class RectTransform : Transform { }

    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>Runs the routine up to its first yield; the engine resumes it after Update.</summary>
        public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }

        /// <summary>Calls the script's message method (Awake, Start, Update, ...) if it has one.</summary>
        internal void Send(string message, params object[] args)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}
