// Stand-in for the Unity engine (not rebuilt): objects, components and behaviours, only the members
// that the game's scripts, example/ and tests/ call. Host.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// A flat imitation of Unity's scene objects: each GameObject registers with Host when built,
    /// its components sit in one list, and Transform parenting carries positions only.
    /// </summary>
    public enum HideFlags { None, HideInHierarchy }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class SerializeField : Attribute { }

    public class Object
    {
        public string name;
        public HideFlags hideFlags;

        internal virtual bool Gone { get { return false; } }

        /// <summary>A destroyed object is false.</summary>
        public static implicit operator bool(Object o)
        {
            return !ReferenceEquals(o, null) && !o.Gone;
        }

        public static void Destroy(Object o, float t = 0f)
        {
            // The cast makes this stub accept only GameObjects, so a Component throws
            // InvalidCastException here, whereas Unity's Destroy removes just that component.
            Host.Destroy((GameObject)o, t);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.transform.position = position;
            // Unlike Unity's Instantiate, the rotation argument is ignored, children are not
            // copied and each component is a memberwise clone, so its reference fields point at
            // the same objects as the original's.
            foreach (Component c in source.components)
            {
                if (!(c is Transform)) copy.Attach(c.Copy());
            }
            return copy;
        }

        /// <summary>Of a component: its object. The object is kept through LoadLevel.</summary>
        public static void DontDestroyOnLoad(Object o)
        {
            Component c = o as Component;
            (c != null ? c.gameObject : (GameObject)o).kept = true;
        }
    }

    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject { get { return owner; } }
        public Transform transform { get { return owner.transform; } }
        internal override bool Gone { get { return owner.destroyed; } }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        /// <summary>Calls the method after time seconds of game time, even if the object was deactivated.</summary>
        public void Invoke(string methodName, float time)
        {
            Host.Schedule(this, methodName, null, time);
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Host.Resume(this, routine);
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true, destroyed, kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new Transform());
            Host.objects.Add(this);
        }

        internal override bool Gone { get { return destroyed; } }

        public bool activeInHierarchy
        {
            get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return Attach(new T());
        }

        internal T Attach<T>(T c) where T : Component
        {
            c.owner = this;
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null) b.awoken = b.started = false;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>()
        {
            return GetComponentsInChildren<T>().FirstOrDefault();
        }

        /// <summary>The object itself first, then its children, depth first.</summary>
        public T[] GetComponentsInChildren<T>()
        {
            return Tree().SelectMany(g => g.components.OfType<T>()).ToArray();
        }

        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (Transform child in transform.children.ToArray())
            {
                foreach (GameObject g in child.gameObject.Tree()) yield return g;
            }
        }

        /// <summary>Calls the named method, with no or one argument, on each MonoBehaviour of the object.</summary>
        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            bool taken = false;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
            {
                taken |= Host.Call(b, methodName, value);
            }
            if (!taken && options == SendMessageOptions.RequireReceiver)
            {
                Console.WriteLine("SendMessage " + methodName + " has no receiver!");
            }
        }

        public static GameObject Find(string name)
        {
            return Host.Active().FirstOrDefault(g => g.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Host.Active().FirstOrDefault(g => g.tag == tag);
        }
    }

    /// <summary>Position is the parent's position plus localPosition; no rotation or scale in it.</summary>
    public class Transform : Component
    {
        Transform up;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Vector3 eulerAngles;

        public Vector3 position
        {
            get { return up == null ? localPosition : up.position + localPosition; }
            set { localPosition = up == null ? value : value - up.position; }
        }

        /// <summary>Setting it keeps the world position.</summary>
        public Transform parent
        {
            get { return up; }
            set
            {
                Vector3 world = position;
                if (up != null) up.children.Remove(this);
                up = value;
                if (up != null) up.children.Add(this);
                position = world;
            }
        }

        public void Translate(Vector3 translation)
        {
            localPosition += translation;
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z));
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            // eulerAngles only accumulates here and can pass 360, whereas Unity reads it back
            // wrapped into 0 to 360.
            eulerAngles += new Vector3(xAngle, yAngle, zAngle);
        }

        public void DetachChildren()
        {
            foreach (Transform child in children.ToArray()) child.parent = null;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
