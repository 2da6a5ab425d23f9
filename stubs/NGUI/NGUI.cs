// Stand-in for NGUI (UIWidget, UILabel, UIPopupList, Localization): a small working replacement holding only
// what the game's scripts use. Nothing is drawn; the state is kept for the host to read.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
}

public class UILabel : UIWidget
{
    public string text = string.Empty;
}

public class UIPopupList : MonoBehaviour
{
    public List<string> items = new List<string>();
    public string value;
}

/// <summary>
/// Each language is a TextAsset named after it, one "key = value" a line. The first is current at Awake.
/// </summary>
public class Localization : MonoBehaviour
{
    public delegate void OnLocalizeNotification(Localization _localization);

    public static Localization instance;
    public static OnLocalizeNotification onLocalize;

    public TextAsset[] languages;

    string m_language;
    Dictionary<string, string> m_dictionary = new Dictionary<string, string>();

    void Awake()
    {
        instance = this;
        if (languages != null && languages.Length > 0)
        {
            currentLanguageName = languages[0].name;
        }
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    /// <summary>
    /// Setting another known language loads it and calls onLocalize; the same one changes nothing.
    /// </summary>
    public string currentLanguageName
    {
        get { return m_language; }
        set
        {
            if (m_language == value)
            {
                return;
            }
            foreach (TextAsset language in languages)
            {
                if (language.name == value)
                {
                    m_language = value;
                    m_dictionary.Clear();
                    foreach (string line in language.text.Split('\n'))
                    {
                        int separator = line.IndexOf('=');
                        if (separator > 0)
                        {
                            m_dictionary[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                        }
                    }
                    if (onLocalize != null)
                    {
                        onLocalize(this);
                    }
                }
            }
        }
    }

    /// <summary>
    /// The current language's value, or the key itself when it has none.
    /// </summary>
    public string Get(string _key)
    {
        string value;
        return m_dictionary.TryGetValue(_key, out value) ? value : _key;
    }
}
