// A plain stand-in of the Unity engine, not the engine: the objects of the one scene, their
// components and scripts, and the scripts' coroutines, as far as src/ and example/ use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Takes an object and its children out of the scene.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform.children.ToArray())
                {
                    Destroy(child.gameObject);
                }
                gameObject.SetActive(false);
                GameObject.sceneObjects.Remove(gameObject);
            }
        }

        /// <summary>Adds a copy named "NAME(Clone)" with the original's tag at the given place.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)") { tag = ((GameObject)original).tag };
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class GameObject : Object
    {
        /// <summary>Every object that stands in the scene, in the order it was made.</summary>
        public static readonly List<GameObject> sceneObjects = new List<GameObject>();

        readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            sceneObjects.Add(this);
        }

        public Animation animation => GetComponent<Animation>();
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public static GameObject Find(string name) => sceneObjects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) => sceneObjects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();

        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>Calls the method of that name, private ones too, on each script of the object that declares it.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToArray())
            {
                MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                method?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public Renderer renderer => GetComponent<Renderer>();
        public Animation animation => GetComponent<Animation>();
        public Collider collider => GetComponent<Collider>();

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        static readonly List<(MonoBehaviour owner, IEnumerator routine)> running = new List<(MonoBehaviour, IEnumerator)>();

        /// <summary>Runs the coroutine to its first yield; RunCoroutines goes on with it.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                running.Add((this, routine));
            }
            return new Coroutine();
        }

        /// <summary>
        /// For the host, once a frame: goes on with each coroutine whose wait is over. One whose
        /// object is no longer active, or no longer in the scene, is dropped, as Unity stops it.
        /// </summary>
        public static void RunCoroutines()
        {
            foreach (var entry in running.ToArray())
            {
                bool waiting = entry.routine.Current is WaitForSeconds wait && Time.time < wait.until;
                if (!entry.owner.gameObject.activeInHierarchy || (!waiting && !entry.routine.MoveNext()))
                {
                    running.Remove(entry);
                }
            }
        }
    }

    public class Coroutine
    {
    }

    public class WaitForSeconds
    {
        internal readonly float until;

        public WaitForSeconds(float seconds)
        {
            until = Time.time + seconds;
        }
    }
}
