/*
 * Static helpers: AppdataPath returns Unity's persistent data path, and GetBytes encodes text as
 * UTF-8.
 */
using System.Text;
using UnityEngine;

public class ZenritroUtil
{
    public static string AppdataPath
    {
        get { return Application.persistentDataPath; }
    }

    public static byte[] GetBytes(string _text)
    {
        return Encoding.UTF8.GetBytes(_text);
    }
}
