// Stand-in for Unity: the base of every engine object.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        /// <summary>
        /// False for null and for a destroyed object, as in Unity.
        /// </summary>
        public static implicit operator bool(Object obj)
        {
            return !ReferenceEquals(obj, null) && !obj.destroyed;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        /// <summary>
        /// Takes effect at the end of the frame once t seconds of game time have passed.
        /// </summary>
        public static void Destroy(Object obj, float t)
        {
            if (obj is GameObject gameObject)
            {
                Engine.Destroy(gameObject, t);
            }
        }

        public static GameObject Instantiate(GameObject original)
        {
            return Engine.Instantiate(original, null);
        }

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            return Engine.Instantiate(original, parent);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            Transform transform = target is GameObject gameObject ? gameObject.transform : ((Component)target).transform;
            while (transform.parent != null)
            {
                transform = transform.parent;
            }
            transform.gameObject.kept = true;
        }

        /// <summary>
        /// The components of type T on the scene's active objects, in hierarchy order.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject root in Engine.roots.ToArray())
            {
                Collect(root, found);
            }
            return found.ToArray();
        }

        static void Collect<T>(GameObject gameObject, List<T> found) where T : Object
        {
            if (!gameObject.activeSelf)
            {
                return;
            }
            foreach (Component component in gameObject.components)
            {
                if (component is T t)
                {
                    found.Add(t);
                }
            }
            foreach (Transform child in gameObject.transform)
            {
                Collect(child.gameObject, found);
            }
        }
    }
}
