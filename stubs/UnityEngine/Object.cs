// Stand-in for the Unity engine (UnityEngine.Object, ScriptableObject and the serializer's copy rules):
// a plain replacement that lets the game's scripts run outside Unity.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int s_nextInstanceID = 1;

        int m_instanceID = s_nextInstanceID++;
        string m_name = string.Empty;
        internal bool m_bDestroyed;

        public virtual string name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public int GetInstanceID()
        {
            return m_instanceID;
        }

        public static Object Instantiate(Object _original)
        {
            Component component = _original as Component;
            if (component != null)
            {
                GameObject copy = (GameObject)Instantiate(component.gameObject);
                return copy.m_components[component.gameObject.m_components.IndexOf(component)];
            }
            GameObject gameObject = _original as GameObject;
            if (gameObject != null)
            {
                List<GameObject> made = new List<GameObject>();
                GameObject root = GameObject.Clone(gameObject, null, made);
                root.name = gameObject.name + "(Clone)";
                foreach (GameObject made1 in made)
                {
                    made1.SetActive(made1.m_bWasActive);
                }
                return root;
            }
            Object asset = (Object)Activator.CreateInstance(_original.GetType(), true);
            Serializer.Copy(_original, asset);
            asset.name = _original.name + "(Clone)";
            Engine.Send(asset, "Awake");
            Engine.Send(asset, "OnEnable");
            return asset;
        }

        /// <summary>
        /// Destruction takes effect at once in this stub, so the object compares equal to null
        /// straight after the call; Unity delays actual destruction until after the current Update
        /// loop.
        /// </summary>
        public static void Destroy(Object _object)
        {
            if (IsNull(_object))
            {
                return;
            }
            GameObject gameObject = _object as GameObject;
            Component component = _object as Component;
            if (gameObject != null)
            {
                gameObject.m_bDestroyed = true;
                foreach (GameObject child in gameObject.transform.children())
                {
                    Destroy(child);
                }
                foreach (Component c in gameObject.m_components)
                {
                    Destroy(c);
                }
                Engine.s_objects.Remove(gameObject);
            }
            else if (component != null)
            {
                // Only OnDestroy is sent here; Unity also sends OnDisable to an enabled behaviour
                // before OnDestroy.
                if (component.m_bAwoken)
                {
                    Engine.Send(component, "OnDestroy");
                }
                // A Transform stays in its game object's component list here but is still marked
                // destroyed below; Unity refuses to destroy a Transform by itself and logs an
                // error instead.
                if (!component.gameObject.m_bDestroyed && !(component is Transform))
                {
                    component.gameObject.m_components.Remove(component);
                }
            }
            _object.m_bDestroyed = true;
        }

        static bool IsNull(Object _object)
        {
            return ReferenceEquals(_object, null) || _object.m_bDestroyed;
        }

        public static bool operator ==(Object _a, Object _b)
        {
            if (IsNull(_a) || IsNull(_b))
            {
                return IsNull(_a) && IsNull(_b);
            }
            return ReferenceEquals(_a, _b);
        }

        public static bool operator !=(Object _a, Object _b)
        {
            return !(_a == _b);
        }

        public static implicit operator bool(Object _object)
        {
            return !IsNull(_object);
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            T asset = new T();
            Serializer.FillDefaults(asset);
            Engine.Send(asset, "Awake");
            Engine.Send(asset, "OnEnable");
            return asset;
        }
    }

    /// <summary>
    /// What Unity's serializer does to a script's fields: public or [SerializeField] fields, not
    /// [NonSerialized]; a null [Serializable] class instance becomes a new one; copies get their
    /// own arrays and [Serializable] instances.
    /// </summary>
    internal static class Serializer
    {
        static List<FieldInfo> Fields(Type _type)
        {
            List<FieldInfo> fields = new List<FieldInfo>();
            for (Type type = _type; type != null; type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if ((field.IsPublic || field.IsDefined(typeof(SerializeField), false)) && !field.IsDefined(typeof(NonSerializedAttribute), false))
                    {
                        fields.Add(field);
                    }
                }
            }
            return fields;
        }

        static bool IsSerializableClass(Type _type)
        {
            return _type.IsClass && _type.IsDefined(typeof(SerializableAttribute), false)
                && _type.Assembly != typeof(string).Assembly && !typeof(Object).IsAssignableFrom(_type);
        }

        static object New(Type _type)
        {
            object value = Activator.CreateInstance(_type, true);
            FillDefaults(value);
            return value;
        }

        public static void FillDefaults(object _target)
        {
            foreach (FieldInfo field in Fields(_target.GetType()))
            {
                if (IsSerializableClass(field.FieldType) && field.GetValue(_target) == null)
                {
                    field.SetValue(_target, New(field.FieldType));
                }
            }
        }

        public static void Copy(object _from, object _to)
        {
            foreach (FieldInfo field in Fields(_from.GetType()))
            {
                field.SetValue(_to, CopyValue(field.GetValue(_from), field.FieldType));
            }
        }

        static object CopyValue(object _value, Type _type)
        {
            if (_type.IsArray && _value != null)
            {
                Array array = (Array)((Array)_value).Clone();
                for (int i = 0; i < array.Length; i++)
                {
                    array.SetValue(CopyValue(array.GetValue(i), _type.GetElementType()), i);
                }
                return array;
            }
            if (IsSerializableClass(_type))
            {
                object copy = New(_type);
                if (_value != null)
                {
                    Copy(_value, copy);
                }
                return copy;
            }
            // Any other reference, a List<T> included, is shared between original and copy here,
            // whereas Unity's copy gives the clone its own list.
            return _value;
        }
    }
}
