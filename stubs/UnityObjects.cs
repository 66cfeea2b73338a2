// Stand-in for Unity (UnityEngine): objects, components, behaviours and transforms, as far as the
// game's scripts use them. Not the engine; Engine (UnityLoop.cs) runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Only the first component of a type is returned when an object holds several.
    /// </summary>
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Clones the original's whole object with its components, places the clone and returns its matching part.</summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            GameObject clone = new GameObject(source.name + "(Clone)");
            clone.tag = source.tag;
            clone.layer = source.layer;
            clone.SetActive(source.activeSelf);
            Object match = clone;
            foreach (Component part in source.components)
            {
                // The copy is MemberwiseClone, so list and array fields stay shared between
                // original and clone, while Unity's Instantiate gives the clone its own copies of
                // serialized arrays and lists; child objects are not cloned in this stub.
                Component copy = part is Transform ? clone.transform : part.Copy();
                copy.gameObject = clone;
                if (!(part is Transform)) clone.components.Add(copy);
                if (part == original) match = copy;
            }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return (T)match;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public int layer;
        bool active = true;
        public Transform transform { get; private set; }

        public GameObject(string name) : this(name, true) { }

        GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            if (inScene) Engine.scene.Add(this);
        }

        /// <summary>Host side: an object kept out of the scene, such as a prefab that spawners clone.</summary>
        public static GameObject Template(string name) { return new GameObject(name, false); }

        public bool activeSelf { get { return active; } }

        /// <summary>
        /// This stub only sets the flag; Unity's SetActive also calls OnEnable or OnDisable on the
        /// object's behaviours.
        /// </summary>
        public void SetActive(bool value) { active = value; }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            Component part = (Component)Activator.CreateInstance(type);
            part.gameObject = this;
            components.Add(part);
            return part;
        }

        public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component part in components)
                if (type.IsInstanceOfType(part)) return part;
            return null;
        }

        public IEnumerable<Component> Components { get { return components.ToArray(); } }

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Engine.scene)
                if (go.active && go.name == name) return go;
            return null;
        }

        /// <summary>Calls the method of that name, public or not, on each of this object's components: with the argument where it takes one, else with none.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component part in components.ToArray())
                Engine.Call(part, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

        internal virtual Component Copy() { return (Component)MemberwiseClone(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        internal override Component Copy()
        {
            MonoBehaviour copy = (MonoBehaviour)base.Copy();
            copy.awoken = false;
            copy.started = false;
            return copy;
        }

        public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine, null); }

        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo method = Engine.Find(GetType(), methodName);
            return Engine.StartCoroutine(this, (IEnumerator)method.Invoke(this, null), methodName);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in Engine.coroutines)
                if (c.owner == this && c.methodName == methodName) c.stopped = true;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine c in Engine.coroutines)
                if (c.owner == this) c.stopped = true;
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal string methodName;
        internal IEnumerator routine;
        internal float resumeAt;
        internal int resumeFrame;
        internal bool stopped;
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        /// <summary>
        /// Transforms here have no parent, so local and world angles are the same value; in Unity
        /// localEulerAngles is relative to the parent.
        /// </summary>
        public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public void Translate(Vector3 translation) { position += rotation * translation; }
        public void Rotate(float xAngle, float yAngle, float zAngle) { rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle); }
        public Vector3 TransformDirection(Vector3 direction) { return rotation * direction; }
        public Vector3 InverseTransformPoint(Vector3 point) { return Quaternion.Inverse(rotation) * (point - position); }
    }
}
