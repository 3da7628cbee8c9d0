// A stand-in for the Unity engine: scene objects and their components. Nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public static void Destroy(Object obj)
        {
            GameObject.scene.Remove(obj as GameObject);
        }
    }

    /// <summary>
    /// Every GameObject made joins the scene until it is destroyed or the host clears the scene.
    /// </summary>
    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        private List<Component> components = new List<Component>();
        public string name;
        public Transform transform;

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return scene.Find(gameObject => gameObject.name == name);
        }

        /// <summary>
        /// For the host: the old scene's objects go when another scene is loaded.
        /// </summary>
        public static void ClearScene()
        {
            scene.Clear();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            // As in Unity, a TextMesh brings the MeshRenderer that shows it.
            if (component is TextMesh)
            {
                AddComponent<MeshRenderer>();
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(component => component is T);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Canvas : Behaviour
    {
    }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// A stand-in for a menu button; the host calls the handler a click would call.
    /// </summary>
    public class Button : Behaviour
    {
    }
}
