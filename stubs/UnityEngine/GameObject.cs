// Stand-in for the Unity engine (GameObject, Component, Behaviour, MonoBehaviour, Transform): a plain
// replacement that lets the game's scripts run outside Unity. Transforms only add positions up the parents.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal List<Component> m_components = new List<Component>();
        internal bool m_bActive = true;
        internal bool m_bWasActive;

        public GameObject(string _name)
        {
            name = _name;
            Transform transform = new Transform();
            transform.m_gameObject = this;
            m_components.Add(transform);
            Engine.s_objects.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)m_components[0]; }
        }

        public bool activeSelf
        {
            get { return m_bActive; }
        }

        public Renderer renderer
        {
            get { return GetComponent<Renderer>(); }
        }

        public Component GetComponent(Type _type)
        {
            foreach (Component component in m_components)
            {
                if (_type.IsInstanceOfType(component))
                {
                    return component;
                }
            }
            return null;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)GetComponent(typeof(T));
        }

        public T[] GetComponents<T>() where T : Component
        {
            List<T> components = new List<T>();
            foreach (Component component in m_components)
            {
                if (component is T)
                {
                    components.Add((T)component);
                }
            }
            return components.ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.m_gameObject = this;
            Serializer.FillDefaults(component);
            m_components.Add(component);
            if (m_bActive)
            {
                component.wake();
            }
            return component;
        }

        /// <summary>
        /// Only this object's own components are told; its children are not, unlike Unity, where
        /// deactivating a parent also deactivates its children in the hierarchy.
        /// </summary>
        public void SetActive(bool _bActive)
        {
            if (m_bActive == _bActive)
            {
                return;
            }
            m_bActive = _bActive;
            foreach (Component component in m_components.ToArray())
            {
                if (_bActive)
                {
                    component.wake();
                }
                else if (component.isEnabled())
                {
                    Engine.Send(component, "OnDisable");
                }
            }
        }

        /// <summary>
        /// A message that no component has is silently skipped, unlike Unity, whose SendMessage by
        /// default logs an error when there is no receiver.
        /// </summary>
        public void SendMessage(string _methodName)
        {
            foreach (Component component in m_components.ToArray())
            {
                Engine.Send(component, _methodName);
            }
        }

        internal static GameObject Clone(GameObject _original, Transform _parent, List<GameObject> _made)
        {
            GameObject copy = new GameObject(_original.name);
            copy.m_bActive = false;
            copy.m_bWasActive = _original.m_bActive;
            _made.Add(copy);
            foreach (Component component in _original.m_components)
            {
                Component componentCopy = component is Transform ? copy.transform : (Component)Activator.CreateInstance(component.GetType());
                componentCopy.m_gameObject = copy;
                Serializer.Copy(component, componentCopy);
                if (componentCopy != copy.transform)
                {
                    copy.m_components.Add(componentCopy);
                }
            }
            copy.transform.m_parent = _parent;
            foreach (GameObject child in _original.transform.children())
            {
                Clone(child, copy.transform, _made);
            }
            return copy;
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;
        internal bool m_bAwoken;

        public GameObject gameObject
        {
            get { return m_gameObject; }
        }

        public Transform transform
        {
            get { return m_gameObject.transform; }
        }

        public override string name
        {
            get { return m_gameObject.name; }
            set { m_gameObject.name = value; }
        }

        public Camera camera
        {
            get { return GetComponent<Camera>(); }
        }

        public T GetComponent<T>() where T : Component
        {
            return m_gameObject.GetComponent<T>();
        }

        internal virtual bool isEnabled()
        {
            return true;
        }

        /// <summary>
        /// Awake the first time its object is active, then OnEnable while it is enabled.
        /// </summary>
        internal void wake()
        {
            if (!m_bAwoken)
            {
                m_bAwoken = true;
                Engine.Send(this, "Awake");
            }
            if (isEnabled() && m_gameObject.m_bActive && !m_bDestroyed)
            {
                Engine.Send(this, "OnEnable");
            }
        }
    }

    public class Behaviour : Component
    {
        [SerializeField]
        internal bool m_bEnabled = true;

        public bool enabled
        {
            get { return m_bEnabled; }
            set
            {
                if (m_bEnabled != value)
                {
                    m_bEnabled = value;
                    if (m_bAwoken && m_gameObject.m_bActive)
                    {
                        Engine.Send(this, value ? "OnEnable" : "OnDisable");
                    }
                }
            }
        }

        internal override bool isEnabled()
        {
            return m_bEnabled;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_bStarted;

        /// <summary>
        /// Returns nothing, unlike Unity, which returns a Coroutine. After the first step, the
        /// routine moves one step per Host.Step, whatever it yields.
        /// </summary>
        public void StartCoroutine(IEnumerator _routine)
        {
            Engine.Coroutine coroutine = new Engine.Coroutine();
            coroutine.owner = this;
            coroutine.routine = _routine;
            if (_routine.MoveNext())
            {
                Engine.s_coroutines.Add(coroutine);
            }
        }

        public void StopAllCoroutines()
        {
            Engine.s_coroutines.RemoveAll(c => c.owner == this);
        }
    }

    public class Transform : Component
    {
        [SerializeField]
        Vector3 m_localPosition;
        [SerializeField]
        Vector3 m_localEulerAngles;
        [SerializeField]
        Vector3 m_localScale = Vector3.one;
        internal Transform m_parent;

        public Vector3 localPosition
        {
            get { return m_localPosition; }
            set { m_localPosition = value; }
        }

        public Vector3 position
        {
            get { return m_parent == null ? m_localPosition : m_parent.position + m_localPosition; }
            set { m_localPosition = m_parent == null ? value : value - m_parent.position; }
        }

        public Vector3 localEulerAngles
        {
            get { return m_localEulerAngles; }
            set { m_localEulerAngles = value; }
        }

        public Vector3 localScale
        {
            get { return m_localScale; }
            set { m_localScale = value; }
        }

        public Transform parent
        {
            get { return m_parent; }
            set
            {
                Vector3 worldPosition = position;
                m_parent = value;
                position = worldPosition;
            }
        }

        internal List<GameObject> children()
        {
            List<GameObject> children = new List<GameObject>();
            foreach (GameObject gameObject in Engine.s_objects)
            {
                if (ReferenceEquals(gameObject.transform.m_parent, this))
                {
                    children.Add(gameObject);
                }
            }
            return children;
        }

        /// <summary>
        /// This object first, then its children, depth first.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component
        {
            // Inactive objects and their children are searched too, unlike Unity, which skips
            // inactive objects unless includeInactive is set.
            T component = GetComponent<T>();
            foreach (GameObject child in children())
            {
                if (component != null)
                {
                    return component;
                }
                component = child.transform.GetComponentInChildren<T>();
            }
            return component;
        }
    }
}
