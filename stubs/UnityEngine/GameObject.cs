// Stand-in for UnityEngine.GameObject: components, activation, tags and the scene searches.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// Any string is accepted here; Unity throws when a tag that is not defined in the project
        /// is set.
        /// </summary>
        public string tag = "Untagged";

        public int layer;

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get
            {
                return !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
            }
        }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            EngineLoop.roots.Add(this);
        }

        public void SetActive(bool value)
        {
            if (activeSelf != value)
            {
                activeSelf = value;
                EngineLoop.Refresh(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            EngineLoop.Register(component);
            EngineLoop.Refresh(this, false);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default(T);
        }

        public static GameObject Find(string name)
        {
            return Array.Find(EngineLoop.ActiveObjects(), go => go.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // An undefined tag gives null here, unlike Unity, which throws.
            return Array.Find(EngineLoop.ActiveObjects(), go => go.tag == tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag gives an empty array; Unity throws.
            return Array.FindAll(EngineLoop.ActiveObjects(), go => go.tag == tag);
        }
    }
}
