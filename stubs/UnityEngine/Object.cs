// Stand-in for the Unity engine's object model: objects, components, instantiation, destruction.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        internal virtual bool IsAlive() { return !destroyed; }

        public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && o.IsAlive(); }
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object o) { return ReferenceEquals(this, o); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static void Destroy(Object obj) { if (obj) Engine.destroyQueue.Add(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go) go.keepOnLoad = true;
        }

        /// <summary>
        /// Fields are copied shallowly and only references to the source object or its components
        /// are redirected to the clone; lists, arrays and other objects stay shared with the
        /// original, where Unity copies serialized ones.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            GameObject clone = new GameObject(source.name + "(Clone)", false);
            clone.tag = source.tag;
            clone.components.Clear();
            var map = new Dictionary<object, object> { { source, clone } };
            foreach (Component c in source.components)
            {
                Component copy = c.Copy();
                copy.gameObject = clone;
                if (copy is Transform t) clone.transform = t;
                clone.components.Add(copy);
                map[c] = copy;
            }
            foreach (Component copy in clone.components)
                for (Type type = copy.GetType(); type != typeof(Component); type = type.BaseType)
                    foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object v = f.GetValue(copy);
                        if (v != null && map.TryGetValue(v, out object mapped)) f.SetValue(copy, mapped);
                    }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            Engine.Add(clone);
            return original is GameObject ? (T)(Object)clone : (T)(Object)map[original];
        }

        public override string ToString() { return name; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keepOnLoad;
        internal bool inScene;
        public string tag = "Untagged";
        /// <summary>
        /// A plain writable field here; in Unity activeSelf is read-only and SetActive changes it.
        /// </summary>
        public bool activeSelf = true;
        public Transform transform;

        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool addToScene)
        {
            this.name = name;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            if (addToScene) Engine.Add(this);
        }

        public GameObject gameObject { get { return this; } }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public))
                if (f.FieldType.IsClass && f.FieldType.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(f.FieldType)
                    && f.FieldType != typeof(string) && !f.FieldType.IsArray && f.FieldType.GetConstructor(Type.EmptyTypes) != null
                    && f.GetValue(c) == null)
                    f.SetValue(c, Activator.CreateInstance(f.FieldType));
            if (c is Transform t)
            {
                t.position = transform.position;
                t.rotation = transform.rotation;
                components.Remove(transform);
                transform = t;
            }
            components.Add(c);
            if (inScene && activeSelf && c is MonoBehaviour mb) Engine.Send(mb, "Awake", null);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T found && c) return found;
            return null;
        }

        public bool CompareTag(string t) { return tag == t; }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }

        /// <summary>
        /// Reaches components of inactive objects and logs nothing when no method matches; Unity
        /// sends no messages to inactive objects and by default logs an error when nothing receives
        /// one.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (MonoBehaviour mb in components.OfType<MonoBehaviour>().ToList())
                Engine.Send(mb, methodName, value);
        }

        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(g => g && g.activeSelf && g.name == name);
        }

        public static GameObject FindWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(g => g && g.activeSelf && g.tag == tag);
        }

        /// <summary>Stand-in's own: an object kept out of the running scene, as a prefab is.</summary>
        public static GameObject CreatePrefab(string name) { return new GameObject(name, false); }
    }

    public class Component : Object
    {
        /// <summary>
        /// Writable here; Unity's Component.gameObject is read-only.
        /// </summary>
        public GameObject gameObject;

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        internal override bool IsAlive() { return !destroyed && gameObject != null && !gameObject.destroyed; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
        public bool CompareTag(string t) { return gameObject.CompareTag(t); }
        public void SendMessage(string methodName) { gameObject.SendMessage(methodName, null); }
        public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }

        internal Component Copy()
        {
            Component copy = (Component)MemberwiseClone();
            copy.destroyed = false;
            if (copy is Behaviour b) b.started = false;
            return copy;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool started;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public void Rotate(Vector3 axis, float angle) { rotation = rotation * Quaternion.AngleAxis(angle, axis); }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }
}
