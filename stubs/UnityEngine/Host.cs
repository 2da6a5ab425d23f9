// Stand-in for the Unity engine's player loop, and the host's side of it (Host: the only members here that
// are not Unity's): a plain replacement that lets the game's scripts run outside Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
        }

        internal static List<GameObject> s_objects = new List<GameObject>();
        internal static List<Coroutine> s_coroutines = new List<Coroutine>();

        /// <summary>
        /// Calls the named message, private ones and base types' included, when the target has it.
        /// </summary>
        internal static void Send(object _target, string _methodName)
        {
            for (Type type = _target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(_methodName, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(_target, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }

        static List<MonoBehaviour> running()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject gameObject in s_objects)
            {
                if (gameObject.m_bActive)
                {
                    behaviours.AddRange(gameObject.GetComponents<MonoBehaviour>());
                }
            }
            return behaviours.FindAll(b => b.m_bEnabled && !b.m_bDestroyed && b.gameObject.m_bActive);
        }

        internal static void Frame()
        {
            foreach (MonoBehaviour behaviour in running())
            {
                if (!behaviour.m_bStarted)
                {
                    behaviour.m_bStarted = true;
                    Send(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in running())
            {
                Send(behaviour, "FixedUpdate");
            }
            foreach (MonoBehaviour behaviour in running())
            {
                Send(behaviour, "Update");
            }
            foreach (Coroutine coroutine in s_coroutines.ToArray())
            {
                if (s_coroutines.Contains(coroutine) && (coroutine.owner.m_bDestroyed || !coroutine.routine.MoveNext()))
                {
                    s_coroutines.Remove(coroutine);
                }
            }
        }
    }

    public static class Host
    {
        /// <summary>
        /// The scene's objects, inactive ones included.
        /// </summary>
        public static List<GameObject> Objects
        {
            get { return Engine.s_objects; }
        }

        /// <summary>
        /// What GUILayout drew in the pass, one line a control.
        /// </summary>
        public static List<string> GuiLines = new List<string>();
        /// <summary>
        /// The host's answer to control N of the pass (a bool, a slider's place, a text).
        /// </summary>
        public static Dictionary<int, string> GuiAnswers = new Dictionary<int, string>();

        public static void NewScene()
        {
            foreach (GameObject gameObject in Engine.s_objects.ToArray())
            {
                Object.Destroy(gameObject);
            }
            Engine.s_coroutines.Clear();
            // Twice, so that nothing is held and nothing was held before.
            SetInput(new KeyCode[0], new int[0], Vector3.zero);
            SetInput(new KeyCode[0], new int[0], Vector3.zero);
            GuiLines.Clear();
            GuiAnswers.Clear();
        }

        /// <summary>
        /// What is held during the next frame; what was held before makes the Down and Up edges.
        /// </summary>
        public static void SetInput(KeyCode[] _keys, int[] _mouseButtons, Vector3 _mousePosition)
        {
            Input.s_previousKeys = Input.s_keys;
            Input.s_previousButtons = Input.s_buttons;
            Input.s_keys = new List<KeyCode>(_keys);
            Input.s_buttons = new List<int>(_mouseButtons);
            Input.mousePosition = _mousePosition;
        }

        public static void Step(float _deltaTime = 0.02f)
        {
            Time.deltaTime = _deltaTime;
            Engine.Frame();
        }
    }
}
