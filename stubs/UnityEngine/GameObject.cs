// Stand-in for Unity: an object of the scene with its components and children.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        internal bool kept;
        internal bool prefab;

        public Transform transform { get; }

        public GameObject gameObject => this;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.roots.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Event fields come filled, as the serializer leaves them; Awake and OnEnable run at once on an
        /// active scene object.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            Engine.Bind(component, null);
            if (component is MonoBehaviour behaviour)
            {
                if (Engine.loading)
                {
                    Engine.pending.Add(behaviour);
                }
                else if (Engine.InScene(this) && activeInHierarchy)
                {
                    Engine.Enable(behaviour);
                }
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T t)
                {
                    return t;
                }
            }
            return default;
        }

        public void SetActive(bool value)
        {
            if (active == value)
            {
                return;
            }
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy && !Engine.loading && Engine.InScene(this))
            {
                Engine.Activate(this, value);
            }
        }

        /// <summary>
        /// The first active scene object of that name.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (Transform transform in FindObjectsOfType<Transform>())
            {
                // A name containing '/' is compared here as plain text, unlike Unity, which
                // follows such a name as a path down the hierarchy.
                if (transform.name == name)
                {
                    return transform.gameObject;
                }
            }
            return null;
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour behaviour)
                {
                    Engine.Call(behaviour, methodName, value);
                }
            }
        }
    }
}
