// The example host: it plays the engine's part around one of the game's scripts. It holds the scene's
// objects and turns each line of input into one frame (see the README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

public class Scene
{
    /// <summary>
    /// The object whose components take "Name=value", ".Name args" and "!Name".
    /// </summary>
    public GameObject Main;
    /// <summary>
    /// An asset that takes them instead, when the scene is about one.
    /// </summary>
    public UnityEngine.Object Asset;
    /// <summary>
    /// The script that the "gui" pass shows.
    /// </summary>
    public MonoBehaviour Script;
    public Func<string> Describe;

    int m_frame;
    Vector3 m_mousePosition;
    ZenritroEditorDataAttributeTemplateHelper<MonoBehaviour> m_gui;

    /// <summary>
    /// Activates what the builder made inactive, as a scene does once its objects are set, and runs
    /// the first frame, frame 0, with nothing held.
    /// </summary>
    public Scene Start()
    {
        foreach (GameObject gameObject in Host.Objects.ToArray())
        {
            gameObject.SetActive(true);
        }
        Host.SetInput(new KeyCode[0], new int[0], m_mousePosition);
        Host.Step();
        return this;
    }

    /// <summary>
    /// Runs one line of input as one frame and gives what the scene shows after it.
    /// </summary>
    public string Frame(string _line)
    {
        List<KeyCode> keys = new List<KeyCode>();
        List<int> buttons = new List<int>();
        string[] words = _line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        string first = words.Length > 0 ? words[0] : string.Empty;
        if (first == "gui")
        {
            gui(words);
        }
        else if (first.StartsWith("."))
        {
            call(first.Substring(1), words);
        }
        else if (first.StartsWith("!"))
        {
            Main.SendMessage(first.Substring(1));
        }
        else
        {
            foreach (string word in words)
            {
                string[] parts = word.Split('=', ',');
                if (word.Contains("="))
                {
                    set(parts[0], parts[1]);
                }
                else if (word.Contains(","))
                {
                    m_mousePosition = new Vector3(float.Parse(parts[0], CultureInfo.InvariantCulture), float.Parse(parts[1], CultureInfo.InvariantCulture), 0f);
                }
                else if (word.StartsWith("Mouse"))
                {
                    buttons.Add(int.Parse(word.Substring(5)));
                }
                else
                {
                    keys.Add((KeyCode)Enum.Parse(typeof(KeyCode), word));
                }
            }
        }
        Host.SetInput(keys.ToArray(), buttons.ToArray(), m_mousePosition);
        Host.Step();
        m_frame++;
        return "frame " + m_frame + ": " + Describe();
    }

    List<object> targets()
    {
        List<object> targets = new List<object>();
        if (Asset != null)
        {
            targets.Add(Asset);
        }
        else
        {
            targets.AddRange(Main.GetComponents<Component>());
        }
        return targets;
    }

    static object convert(string _text, Type _type)
    {
        if (_type.IsByRef)
        {
            _type = _type.GetElementType();
        }
        if (_type.IsEnum)
        {
            return Enum.Parse(_type, _text);
        }
        if (typeof(Component).IsAssignableFrom(_type))
        {
            foreach (GameObject gameObject in Host.Objects)
            {
                if (gameObject.name == _text && gameObject.GetComponent(_type) != null)
                {
                    return gameObject.GetComponent(_type);
                }
            }
            throw new ArgumentException("No object " + _text + " with a " + _type.Name);
        }
        return Convert.ChangeType(_text, _type, CultureInfo.InvariantCulture);
    }

    void set(string _name, string _value)
    {
        foreach (object target in targets())
        {
            PropertyInfo property = target.GetType().GetProperty(_name);
            FieldInfo field = target.GetType().GetField(_name);
            if (property != null)
            {
                property.SetValue(target, convert(_value, property.PropertyType), null);
                return;
            }
            if (field != null)
            {
                field.SetValue(target, convert(_value, field.FieldType));
                return;
            }
        }
        throw new ArgumentException("Nothing in the scene has " + _name);
    }

    /// <summary>
    /// Calls the first overload whose parameters the arguments convert to; missing ones take their defaults.
    /// </summary>
    void call(string _name, string[] _words)
    {
        foreach (object target in targets())
        {
            foreach (MethodInfo method in target.GetType().GetMethods())
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (method.Name != _name || parameters.Length < _words.Length - 1)
                {
                    continue;
                }
                object[] args = new object[parameters.Length];
                try
                {
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        args[i] = i + 1 < _words.Length ? convert(_words[i + 1], parameters[i].ParameterType) : parameters[i].DefaultValue;
                        if (args[i] == DBNull.Value)
                        {
                            throw new ArgumentException();
                        }
                    }
                }
                catch (Exception)
                {
                    continue;
                }
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
                return;
            }
        }
        throw new ArgumentException("Nothing in the scene has a " + _name + " taking those arguments");
    }

    /// <summary>
    /// One pass of the tweak panel over the scene's script, answering control N with the value of "N=value".
    /// </summary>
    void gui(string[] _words)
    {
        if (m_gui == null)
        {
            m_gui = new ZenritroEditorDataAttributeTemplateHelper<MonoBehaviour>(Script);
        }
        Host.GuiLines.Clear();
        Host.GuiAnswers.Clear();
        for (int i = 1; i < _words.Length; i++)
        {
            string[] parts = _words[i].Split('=');
            Host.GuiAnswers[int.Parse(parts[0])] = parts[1];
        }
        bool bChanged = m_gui.CustomAttributeOnInspectorGUI(false);
        for (int i = 0; i < Host.GuiLines.Count; i++)
        {
            Console.WriteLine(i + ": " + Host.GuiLines[i]);
        }
        Console.WriteLine("changed: " + bChanged);
    }
}
