// Stand-in for UnityEngine: the scene's objects and components, with no rendering.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        // As in Unity, an object tests true when it exists
        public static implicit operator bool(Object o) => o is not null;
    }

    public class GameObject : Object
    {
        public string name;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        bool actif = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public bool activeSelf => actif;
        public bool activeInHierarchy => actif && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) => actif = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // The first active object of that name
        public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        // Calls the method of that name on each component that has one, private ones included
        public void SendMessage(string methodName)
        {
            foreach (Component c in components.ToList())
                Host.Call(c, methodName);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // This object first, then its active children, depth first
        public T GetComponentInChildren<T>()
        {
            T c = GetComponent<T>();
            if (c != null) return c;
            foreach (Transform enfant in transform.children)
                if (enfant.gameObject.activeInHierarchy && (c = enfant.GetComponentInChildren<T>()) != null)
                    return c;
            return default;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    // World values only: a parent links the hierarchy, it doesn't move its children
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        internal readonly List<Transform> children = new List<Transform>();
        Transform parent_;

        public Transform parent
        {
            get => parent_;
            set { parent_?.children.Remove(this); parent_ = value; value?.children.Add(this); }
        }

        public Vector3 eulerAngles => rotation.eulerAngles;

        // Turns forward (+Z) towards the point, with no roll
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 f = (worldPosition - position).normalized;
            rotation = Quaternion.Euler(-MathF.Asin(f.y) * Mathf.Rad2Deg, MathF.Atan2(f.x, f.z) * Mathf.Rad2Deg, 0);
        }
    }

    // Its bounds are set by the scene, as no mesh exists
    public class Renderer : Component
    {
        public Bounds bounds;
    }

    public class Camera : Component
    {
        public float fieldOfView = 60;
    }

    public class Rigidbody : Component
    {
        public bool freezeRotation;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
        public bool interactable = true;
    }

    public class TextAsset : Object
    {
        public readonly string text;

        public TextAsset(string text) { this.text = text; }
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }
}
