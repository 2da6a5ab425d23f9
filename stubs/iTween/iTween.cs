// Stand-in for iTween: a small working replacement of ScaleFrom and MoveFrom with linear easing and the
// none, loop and pingPong loop types. Each tween is a component on the object that steps on the frames;
// a new tween of the same kind replaces the one running.
using System.Collections;
using UnityEngine;

/// <summary>
/// Tweens scale or position linearly whatever "easetype" is passed, unlike iTween, whose default
/// ease is easeOutExpo; this stub also ignores arguments such as "delay", "islocal" and
/// "oncomplete", which iTween honours.
/// </summary>
public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
    }

    public enum LoopType
    {
        none,
        loop,
        pingPong,
    }

    string m_property;
    Vector3 m_from;
    Vector3 m_to;
    float m_time;
    LoopType m_loopType;
    float m_elapsed;

    public static Hashtable Hash(params object[] _args)
    {
        Hashtable hash = new Hashtable();
        for (int i = 0; i + 1 < _args.Length; i += 2)
        {
            hash[_args[i]] = _args[i + 1];
        }
        return hash;
    }

    public static void ScaleFrom(GameObject _target, Hashtable _args)
    {
        from(_target, "scale", _args);
    }

    public static void MoveFrom(GameObject _target, Hashtable _args)
    {
        from(_target, "position", _args);
    }

    static void from(GameObject _target, string _property, Hashtable _args)
    {
        foreach (iTween running in _target.GetComponents<iTween>())
        {
            if (running.m_property == _property)
            {
                Destroy(running);
            }
        }
        iTween tween = _target.AddComponent<iTween>();
        tween.m_property = _property;
        tween.m_from = (Vector3)_args[_property];
        tween.m_to = tween.value();
        tween.m_time = _args.ContainsKey("time") ? (float)_args["time"] : 1f;
        tween.m_loopType = _args.ContainsKey("looptype") ? (LoopType)_args["looptype"] : LoopType.none;
        tween.apply(0f);
    }

    Vector3 value()
    {
        return m_property == "scale" ? transform.localScale : transform.position;
    }

    void apply(float _t)
    {
        Vector3 value = m_from + (m_to - m_from) * _t;
        if (m_property == "scale")
        {
            transform.localScale = value;
        }
        else
        {
            transform.position = value;
        }
    }

    void Update()
    {
        m_elapsed += Time.deltaTime;
        float cycles = m_time > 0f ? m_elapsed / m_time : 1f;
        if (m_loopType == LoopType.none && cycles >= 1f)
        {
            apply(1f);
            Destroy(this);
            return;
        }
        int cycle = (int)cycles;
        float t = cycles - cycle;
        apply(m_loopType == LoopType.pingPong && cycle % 2 == 1 ? 1f - t : t);
    }
}
