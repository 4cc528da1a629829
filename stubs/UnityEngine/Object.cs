// Stand-in for Unity's engine objects (Object, GameObject, Component, MonoBehaviour, TextMesh, SpriteRenderer,
// textures, TextAsset): not Unity's code, only the members WordE's scripts call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Ignores position and rotation, which Unity applies to the clone, and accepts only a
        /// GameObject.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject copy = ((GameObject)original).Clone();
            Player.Add(copy);
            return copy;
        }

        /// <summary>
        /// Only records the object in Player.destroyed, whereas Unity removes it from the scene at
        /// the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Player.destroyed.Add(obj);
        }

        /// <summary>
        /// Unity also accepts a component here and keeps its GameObject; this cast throws for one.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }

        internal Object Copy()
        {
            return (Object)MemberwiseClone();
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly List<GameObject> children = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T[] GetComponentsInChildren<T>()
        {
            return components.OfType<T>().Concat(children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();
        }

        internal GameObject Clone()
        {
            GameObject copy = new GameObject(name);
            copy.tag = tag;
            foreach (Component c in components)
            {
                Component clone = (Component)c.Copy();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            foreach (GameObject child in children)
            {
                copy.children.Add(child.Clone());
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public string tag
        {
            get { return gameObject.tag; }
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class TextMesh : Component
    {
        public string text;
        public Color color;
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
        public int sortingOrder;
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class TextAsset : Object
    {
        public string text { get; }

        public TextAsset(string text)
        {
            this.text = text;
        }
    }
}
