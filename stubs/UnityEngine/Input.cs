// Stand-in for the Unity engine (Input, KeyCode, Time, Application, Debug, Gizmos, GUI, GUILayout, WWW and
// the inspector attributes): a plain replacement that lets the game's scripts run outside Unity. Debug and
// Gizmos print what they log or draw; GUILayout keeps a line for each control for the host to read.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
    public enum KeyCode
    {
        UpArrow,
        DownArrow,
        RightArrow,
        LeftArrow,
        RightControl,
        LeftControl,
    }

    public static class Input
    {
        internal static List<KeyCode> s_keys = new List<KeyCode>();
        internal static List<KeyCode> s_previousKeys = new List<KeyCode>();
        internal static List<int> s_buttons = new List<int>();
        internal static List<int> s_previousButtons = new List<int>();

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKey(KeyCode _key)
        {
            return s_keys.Contains(_key);
        }

        /// <summary>
        /// The edge lasts until the host's next SetInput call, not for a single frame as in Unity,
        /// so two Steps without SetInput both see the key go down.
        /// </summary>
        public static bool GetKeyDown(KeyCode _key)
        {
            return s_keys.Contains(_key) && !s_previousKeys.Contains(_key);
        }

        public static bool GetKeyUp(KeyCode _key)
        {
            return !s_keys.Contains(_key) && s_previousKeys.Contains(_key);
        }

        public static bool GetMouseButton(int _button)
        {
            return s_buttons.Contains(_button);
        }

        public static bool GetMouseButtonDown(int _button)
        {
            return s_buttons.Contains(_button) && !s_previousButtons.Contains(_button);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public static class Application
    {
        /// <summary>
        /// A folder under the user's local application data (XDG_DATA_HOME moves it).
        /// </summary>
        public static string persistentDataPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "Zenritro"); }
        }
    }

    public static class Debug
    {
        public static void Log(object _message)
        {
            Console.WriteLine(_message);
        }

        public static void LogError(object _message)
        {
            Console.WriteLine("Error: " + _message);
        }

        public static void LogError(object _message, Object _context)
        {
            LogError(_message + " (" + _context.name + ")");
        }
    }

    public static class Gizmos
    {
        public static Color color { get; set; }

        public static void DrawWireCube(Vector3 _center, Vector3 _size)
        {
            Console.WriteLine("Gizmos: wire cube at " + _center + ", size " + _size + ", " + color);
        }
    }

    public static class GUI
    {
        public static Color color { get; set; }
    }

    public static class GUILayout
    {
        /// <summary>
        /// Adds the control's line, and answers with the host's value for its place, else _default.
        /// </summary>
        static T control<T>(string _line, T _default)
        {
            int index = Host.GuiLines.Count;
            Host.GuiLines.Add(_line);
            string answer;
            if (Host.GuiAnswers.TryGetValue(index, out answer))
            {
                return (T)Convert.ChangeType(answer, typeof(T), CultureInfo.InvariantCulture);
            }
            return _default;
        }

        public static void Label(string _text)
        {
            control("Label: " + _text, _text);
        }

        public static bool Button(string _text)
        {
            return control("Button: " + _text, false);
        }

        public static bool Toggle(bool _value, string _text)
        {
            return control("Toggle: " + _text + " = " + _value, _value);
        }

        public static string TextField(string _text)
        {
            return control("TextField: " + _text, _text);
        }

        public static float HorizontalSlider(float _value, float _leftValue, float _rightValue)
        {
            return control("HorizontalSlider: " + _value + " in " + _leftValue + ".." + _rightValue, _value);
        }

        /// <summary>
        /// These layout groups do nothing here, while in Unity they arrange the controls placed
        /// between their Begin and End calls.
        /// </summary>
        public static void BeginVertical() {}
        public static void EndVertical() {}
        public static void BeginHorizontal() {}
        public static void EndHorizontal() {}
        public static void EndScrollView() {}

        public static Vector2 BeginScrollView(Vector2 _scrollPosition)
        {
            return _scrollPosition;
        }
    }

    /// <summary>
    /// Fetches with HttpClient (which honours http_proxy) when made, so it is done when first yielded.
    /// </summary>
    public class WWW
    {
        string m_text;
        string m_error;

        public WWW(string _url)
        {
            using (HttpClient client = new HttpClient())
            {
                try
                {
                    HttpResponseMessage response = client.GetAsync(_url).Result;
                    m_text = response.Content.ReadAsStringAsync().Result;
                    if (!response.IsSuccessStatusCode)
                    {
                        m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
                catch (Exception e)
                {
                    m_error = e.GetBaseException().Message;
                }
            }
        }

        public string text
        {
            get { return m_text; }
        }

        public string error
        {
            get { return m_error; }
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute {}

    public class HideInInspector : Attribute {}

    public class MultilineAttribute : Attribute {}

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string _menuName) {}
    }

    /// <summary>
    /// Its type argument is ignored, so AddComponent does not add the required component, unlike
    /// Unity, which adds it along with the script.
    /// </summary>
    public class RequireComponent : Attribute
    {
        public RequireComponent(Type _type) {}
    }
}
