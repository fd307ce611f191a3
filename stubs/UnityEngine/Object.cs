// A stand-in for the Unity engine: objects, components, transforms and behaviours.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>A copy of a GameObject, with copies of its components' fields, in the same active state.</summary>
        public static Object Instantiate(Object original) { return Engine.Instantiate((GameObject)original); }

        /// <summary>The object and its children go at the end of the frame.</summary>
        public static void Destroy(Object obj) { Engine.Destroy(obj as GameObject ?? ((Component)obj).gameObject); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        internal IEnumerable<GameObject> Subtree()
        {
            yield return this;
            foreach (Transform t in transform.children.ToList())
                foreach (GameObject o in t.gameObject.Subtree()) yield return o;
        }

        /// <summary>
        /// Only objects newly active in the hierarchy go to Engine.Enabled; nothing is called for
        /// those going inactive, while Unity calls OnDisable on their behaviours.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active == value) return;
            List<GameObject> before = Subtree().Where(o => o.activeInHierarchy).ToList();
            active = value;
            foreach (GameObject o in Subtree().ToList())
                if (o.activeInHierarchy && !before.Contains(o)) Engine.Enabled(o);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            Engine.Added(c);
            return c;
        }

        public T GetComponent<T>() where T : class { return components.OfType<T>().FirstOrDefault(); }

        /// <summary>Active objects only.</summary>
        public static GameObject Find(string name) { return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
        internal Component Copy() { return (Component)MemberwiseClone(); }
    }

    public class Transform : Component
    {
        Transform pai;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        /// <summary>
        /// A plain field, never wrapped into 0..360 as Unity's eulerAngles is.
        /// </summary>
        public Vector3 eulerAngles;

        public Transform parent
        {
            get { return pai; }
            // Keeps localPosition, so the world position moves with the new parent; Unity's parent
            // setter keeps the world position instead.
            set { if (pai != null) pai.children.Remove(this); pai = value; if (value != null) value.children.Add(this); }
        }

        /// <summary>The parent's position plus localPosition.</summary>
        public Vector3 position
        {
            // Parent rotation and scale are not applied, unlike Unity.
            get { return pai == null ? localPosition : pai.position + localPosition; }
            set { localPosition = pai == null ? value : value - pai.position; }
        }

        float Angulo { get { return eulerAngles.z * (float)System.Math.PI / 180f; } }
        public Vector3 right { get { return new Vector3((float)System.Math.Cos(Angulo), (float)System.Math.Sin(Angulo), 0); } }
        public Vector3 up { get { return new Vector3(-(float)System.Math.Sin(Angulo), (float)System.Math.Cos(Angulo), 0); } }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) { Engine.Schedule(this, methodName, time, -1); }
        /// <summary>A repeat rate of 0 calls once.</summary>
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.Schedule(this, methodName, time, repeatRate); }
        public void CancelInvoke(string methodName) { Engine.Cancel(this, methodName); }
    }
}
