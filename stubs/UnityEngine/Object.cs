// Stand-in for UnityEngine.Object: a name, destruction that makes the object compare equal to null,
// and Instantiate, which copies an object tree.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = IsNull(a);
            bool bNull = IsNull(b);
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object obj)
        {
            return !IsNull(obj);
        }

        public override bool Equals(object other)
        {
            return other is Object obj ? this == obj : other == null && IsNull(this);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        private static bool IsNull(Object obj)
        {
            return ReferenceEquals(obj, null) || obj.destroyed;
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            EngineLoop.DestroyLater(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            EngineLoop.DestroyNow(obj);
        }

        /// <summary>
        /// Copies a GameObject tree under parent. Each component is a new instance with its public and
        /// [SerializeField] fields copied (a list gets a list of its own) and the rest at their defaults.
        /// Awake and OnEnable run once the copy stands under its parent.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            // Only a GameObject original works here; Unity also takes a Component and returns the
            // clone's matching component, where this cast throws InvalidCastException.
            GameObject source = (GameObject)(Object)original;
            GameObject copy = Copy(source, parent);
            copy.name = source.name + "(Clone)";
            copy.SetActive(source.activeSelf);
            return (T)(Object)copy;
        }

        private static GameObject Copy(GameObject source, Transform parent)
        {
            GameObject copy = new GameObject(source.name);
            copy.SetActive(false);
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.transform.SetParent(parent, false);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component component in source.components.ToArray())
            {
                if (component is Transform)
                {
                    continue;
                }
                Component clone = copy.AddComponent(component.GetType());
                for (Type type = component.GetType(); type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour); type = type.BaseType)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (field.IsPublic || field.IsDefined(typeof(SerializeField)))
                        {
                            // Every public field is copied here, whether serializable or not, and
                            // objects other than lists are shared by reference; Unity copies only
                            // serializable fields, deep-copies serializable classes and points
                            // references into the copied tree at the clones.
                            object value = field.GetValue(component);
                            if (value is IList && !(value is Array))
                            {
                                value = Activator.CreateInstance(value.GetType(), value);
                            }
                            field.SetValue(clone, value);
                        }
                    }
                }
            }
            for (int i = 0; i < source.transform.childCount; i++)
            {
                Copy(source.transform.GetChild(i).gameObject, copy.transform).SetActive(source.transform.GetChild(i).gameObject.activeSelf);
            }
            return copy;
        }
    }
}
