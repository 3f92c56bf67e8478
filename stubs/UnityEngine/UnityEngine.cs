// Stand-in for the Unity engine, which cannot run here: an in-memory tree of objects with only the members that the scripts and the start call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class SerializeField : Attribute
    {
    }

    public class Object
    {
        public virtual string name { get; set; }

        public static GameObject Instantiate(GameObject original)
        {
            // The copy keeps the original's name, unlike Unity, which adds "(Clone)" to it.
            GameObject copy = new GameObject(original.name);
            copy.SetActive(original.activeSelf);
            foreach (Component component in original.components)
            {
                copy.components.Add(component.copy(copy));
            }
            foreach (Transform child in original.transform)
            {
                Instantiate(child.gameObject).transform.SetParent(copy.transform);
            }
            return copy;
        }
        public static void Destroy(GameObject obj)
        {
            // This stub only detaches the object from its parent. Unity destroys the object after
            // the current frame, and it then compares equal to null.
            obj.transform.SetParent(null);
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();

        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
        }
        public void SetActive(bool value)
        {
            activeSelf = value;
        }
        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        internal Component copy(GameObject owner)
        {
            Component component = (Component)MemberwiseClone();
            component.gameObject = owner;
            return component;
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component, IEnumerable
    {
        Transform parent;
        List<Transform> children = new List<Transform>();

        public Transform Find(string name)
        {
            return children.Find(child => child.name == name);
        }
        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            parent?.children.Add(this);
        }
        public IEnumerator GetEnumerator()
        {
            return children.GetEnumerator();
        }
    }

    public class Sprite : Object
    {
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            // Any path gives a new object named after the path, unlike Unity, which returns null
            // when no asset is at that path.
            return new T { name = path };
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData e);
    }

    public interface IPointerEnterHandler
    {
        void OnPointerEnter(PointerEventData e);
    }

    public interface IPointerExitHandler
    {
        void OnPointerExit(PointerEventData e);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene;

        public static void LoadScene(string sceneName)
        {
            loadedScene = sceneName;
            Console.WriteLine("LoadScene " + sceneName);
        }
    }
}
