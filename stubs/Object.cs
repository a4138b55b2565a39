// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): plain own code written from the calls in src/. The frame loop that sends the messages is
// in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
        internal bool destroyed;

        static bool IsNull(Object o) => (object)o == null || o.destroyed;
        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) || IsNull(b) ? IsNull(a) && IsNull(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;

        /// <summary>Removes a GameObject (or a component) at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.destroyQueue.Add(obj);

        /// <summary>Copies the object with its children and components; fields that pointed inside the
        /// original point at the copy's counterparts. The copy wakes at once if it is active.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<Object, Object>();
            Engine.deferred++;
            GameObject copy = Copy(original, null, map);
            foreach (Component component in map.Values.OfType<Component>())
                Remap(component, map);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            Engine.deferred--;
            Engine.Sync(copy);
            return copy;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name) { tag = original.tag, active = original.active };
            map[original] = copy;
            map[original.transform] = copy.transform;
            copy.transform.parent = parent;
            parent?.children.Add(copy.transform);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (Component component in original.components.Where(c => !(c is Transform)))
            {
                Component clone = component.CloneFor(copy);
                copy.components.Add(clone);
                map[component] = clone;
            }
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, copy.transform, map);
            return copy;
        }

        static void Remap(Component component, Dictionary<Object, Object> map)
        {
            for (Type type = component.GetType(); type != typeof(Component); type = type.BaseType)
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object value = field.GetValue(component);
                    if (value is Object o && map.TryGetValue(o, out Object mapped))
                        field.SetValue(component, mapped);
                    else if (value is Object[] array && array.Any(e => e != null && map.ContainsKey(e)))
                    {
                        var copy = (Object[])array.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy[i] != null && map.TryGetValue(copy[i], out Object element)) copy[i] = element;
                        field.SetValue(component, copy);
                    }
                }
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public GameObject gameObject => this;
        public bool activeSelf => active;
        internal bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Engine.Sync(this);
        }

        public T GetComponent<T>() => components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();

        /// <summary>Host's part: adds a component; it wakes at once when the object is active.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Engine.Sync(this);
            return component;
        }

        public bool CompareTag(string value) => tag == value;

        /// <summary>The first active object with the tag, or null.</summary>
        public static GameObject FindGameObjectWithTag(string value) =>
            Engine.objects.FirstOrDefault(o => o.tag == value && o.activeInHierarchy);

        /// <summary>Host's part: calls the named method on every script of the object, as the physics engine
        /// does for contacts.</summary>
        public void SendMessage(string methodName, object value)
        {
            if (!activeInHierarchy) return;
            foreach (Behaviour behaviour in components.OfType<Behaviour>().ToArray())
                Engine.Call(behaviour, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public bool CompareTag(string value) => gameObject.tag == value;

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default;
        }

        internal virtual Component CloneFor(GameObject owner)
        {
            var clone = (Component)MemberwiseClone();
            clone.gameObject = owner;
            return clone;
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool awoken, live, started;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                if (isEnabled == value) return;
                isEnabled = value;
                if (gameObject != null) Engine.Sync(gameObject);
            }
        }

        internal override Component CloneFor(GameObject owner)
        {
            var clone = (Behaviour)base.CloneFor(owner);
            clone.awoken = clone.live = clone.started = false;
            return clone;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);

        public void Invoke(string methodName, float time) => Engine.invokes.Add(new Engine.PendingInvoke(this, methodName, Time.time + time, 0));

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Engine.invokes.Add(new Engine.PendingInvoke(this, methodName, Time.time + time, repeatRate));

        /// <summary>Runs the routine up to its first yield now; the engine resumes it each frame.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine(this, routine);
            Engine.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }

        public void StopAllCoroutines() => Engine.coroutines.RemoveAll(c => c.owner == this);
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;
        internal Transform parent;
        internal readonly List<Transform> children = new List<Transform>();

        Vector3 ToParentSpace(Vector3 point) => localPosition + localRotation * Vector3.Scale(localScale, point);
        Vector3 FromParentSpace(Vector3 point) => Vector3.Unscale(Quaternion.Inverse(localRotation) * (point - localPosition), localScale);
        Vector3 ToWorld(Vector3 point) => parent == null ? ToParentSpace(point) : parent.ToWorld(ToParentSpace(point));
        Vector3 FromWorld(Vector3 point) => FromParentSpace(parent == null ? point : parent.FromWorld(point));

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.ToWorld(localPosition);
            set => localPosition = parent == null ? value : parent.FromWorld(value);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation = Quaternion.Euler(value);
        }

        public Transform root => parent == null ? this : parent.root;

        /// <summary>Host's part: moves the object under a new parent, keeping where it stands in the world.</summary>
        public void SetParent(Transform newParent)
        {
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            position = worldPosition;
            rotation = worldRotation;
            Engine.Sync(gameObject);
        }

        /// <summary>Turns the forward axis toward the target; a missing target leaves the rotation as it is.</summary>
        public void LookAt(Transform target)
        {
            if (target) LookAt(target.position);
        }

        public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - position);

        public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));
    }
}
