// Stand-in for Unity's object model: objects, game objects, components and behaviours, with
// Unity's rule that a destroyed object compares equal to null.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        private string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        /// <summary>
        /// Only a GameObject can be copied here, since a component fails the cast. A script's
        /// private fields are never copied, even those Unity copies because they are marked
        /// SerializeField. Public fields that point at the source or its components are repointed
        /// to the copy.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = (GameObject)original;
            GameObject copy = new GameObject(source.name + "(Clone)");
            copy.tag = source.tag;
            copy.activeSelf = source.activeSelf;
            var map = new Dictionary<object, object> { { source, copy } };
            foreach (Component part in source.components)
            {
                Component made = part is Transform ? copy.transform : copy.AddComponent(part.GetType());
                map[part] = made;
                for (Type type = part.GetType(); type != typeof(Component); type = type.BaseType)
                {
                    bool engineType = type.Assembly == typeof(Object).Assembly;
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if ((engineType || field.IsPublic) && !field.IsNotSerialized)
                            field.SetValue(made, field.GetValue(part));
                    }
                }
            }
            foreach (Component made in copy.components)
            {
                foreach (FieldInfo field in made.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
                {
                    object value = field.GetValue(made);
                    if (value != null && map.ContainsKey(value))
                        field.SetValue(made, map[value]);
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static void Destroy(Object obj)
        {
            if (!ReferenceEquals(obj, null))
                Engine.doomed.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject owner = target is Component ? ((Component)target).gameObject : (GameObject)target;
            owner.kept = true;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed;
            bool bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object ? this == (Object)other : other == null && destroyed;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        private bool active = true;
        private Transform ownTransform;

        public string tag = "Untagged";

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            ownTransform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get { return ownTransform; } }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf
        {
            get { return active; }
            internal set { active = value; }
        }

        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public static GameObject Find(string name)
        {
            foreach (GameObject obj in Engine.objects)
            {
                if (obj.active && !obj.destroyed && obj.name == name)
                    return obj;
            }
            return null;
        }

        /// <summary>
        /// No OnDisable is sent on deactivation, unlike Unity, and OnEnable waits until the next
        /// Engine.Frame.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active == value)
                return;
            active = value;
            foreach (Component part in components)
            {
                if (value)
                    part.enablePending = true;
                else
                    Engine.StopRoutines(part);
                if (!value && part is Rigidbody2D body)
                    body.velocity = new Vector2(0, 0);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        internal Component AddComponent(Type type)
        {
            Component part = (Component)Activator.CreateInstance(type, true);
            part.owner = this;
            if (part is Transform && ownTransform != null)
            {
                Transform old = ownTransform;
                ((Transform)part).position = old.position;
                ((Transform)part).rotation = old.rotation;
                ((Transform)part).localScale = old.localScale;
                components.Remove(old);
            }
            if (part is Transform)
                ownTransform = (Transform)part;
            components.Add(part);
            return part;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component part in components)
            {
                if (part is T)
                    return part as T;
            }
            return null;
        }

        /// <summary>
        /// Stays silent when no component has the method, whereas Unity by default logs an error
        /// when nothing receives the message.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            if (!active || destroyed)
                return;
            foreach (Component part in components.ToArray())
            {
                MethodInfo method = Engine.FindMethod(part.GetType(), methodName);
                if (method != null)
                    Engine.Call(part, method, method.GetParameters().Length == 0 ? null : new[] { value });
            }
        }
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject owner;
        [NonSerialized] internal bool awoken;
        [NonSerialized] internal bool started;
        [NonSerialized] internal bool enablePending = true;

        public GameObject gameObject { get { return owner; } }

        public Transform transform { get { return owner.transform; } }

        public string tag { get { return owner.tag; } set { owner.tag = value; } }

        public override string name { get { return owner.name; } set { owner.name = value; } }

        public Renderer renderer { get { return owner.renderer; } }

        public Rigidbody2D rigidbody2D { get { return owner.GetComponent<Rigidbody2D>(); } }

        public T GetComponent<T>() where T : class
        {
            return owner.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        private bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            // Turning a behaviour off sends no OnDisable here, unlike Unity.
            set
            {
                if (value && !isEnabled)
                    enablePending = true;
                isEnabled = value;
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(string methodName)
        {
            if (!gameObject.activeSelf)
            {
                Engine.Fail("Coroutine '" + methodName + "' couldn't be started because the game object '" + name + "' is inactive!");
                return;
            }
            MethodInfo method = Engine.FindMethod(GetType(), methodName);
            IEnumerator steps = (IEnumerator)Engine.Call(this, method, null);
            if (steps != null)
                Engine.Begin(this, methodName, steps);
        }

        public void StopCoroutine(string methodName)
        {
            Engine.StopRoutines(this, methodName);
        }

        public void StopAllCoroutines()
        {
            Engine.StopRoutines(this);
        }
    }

    /// <summary>
    /// Transforms have no parent or children here, so position is always in world space.
    /// </summary>
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
        }

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }
    }

    public class RectTransform : Transform
    {
    }
}
