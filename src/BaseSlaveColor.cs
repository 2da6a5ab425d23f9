/*
 * Holds a local color that multiplies with the combined color of an ancestor MasterColor, and
 * fades that color over time in coroutines. Each fade sets its start value and calls the
 * overridable updateColor hook once before animating.
 */
using UnityEngine;

public abstract class BaseSlaveColor : BaseMonoBehaviour
{
    private BaseSlaveColor parent;

    [ColorAlpha] public Color color = Color.white;
    /// <summary>
    /// Recurses up the parent chain multiplying per channel: a parent alpha of 0.5 and own alpha of
    /// 0.5 give 0.25.
    /// </summary>
    public Color combinedColor => parent ? parent.combinedColor * color : color;

    protected virtual void findParentColor()
    {
        parent = getComponentInAncestors<MasterColor>();
    }

    protected static void setParentColor(BaseSlaveColor _child, BaseSlaveColor _parent)
    {
        _child.parent = _parent;
    }

    protected virtual void Awake()
    {
        findParentColor();
    }

    protected void onAncestorChanged()
    {
        findParentColor();
    }

    public void fadeIn(float _duration, float _toAlpha = 1)
    {
        fade(_duration, 0f, _toAlpha);
    }

    public void fadeOut(float _duration, float _fromAlpha = 1)
    {
        fade(_duration, _fromAlpha, 0f);
    }

    public void fade(float _duration, float _fromAlpha, float _toAlpha)
    {
        // Unlike the Color overload, running coroutines are not stopped, so overlapping alpha
        // fades each write alpha every frame.
        StartCoroutine(fadeCoroutine(_duration, _fromAlpha, _toAlpha));
    }

    System.Collections.IEnumerator fadeCoroutine(float _duration, float _fromAlpha, float _toAlpha)
    {
        color.a = _fromAlpha;
        updateColor();

        // A zero duration makes this infinity, but the loop is skipped and the target is set
        // directly.
        float oneOverDuration = 1f / _duration;
        float t = 0;

        while(t < _duration)
        {
            // Time advances after the yield, so the first frame uses fraction 0; with duration 2
            // and t 1, alpha is halfway.
            color.a = Mathf.Lerp(_fromAlpha, _toAlpha, t * oneOverDuration);
            yield return null;
            t += Time.deltaTime;
        }

        color.a = _toAlpha;
    }

    public void fade(float _duration, Color _fromColor, Color _toColor)
    {
        StopAllCoroutines();
        StartCoroutine(fadeCoroutine(_duration, _fromColor, _toColor));
    }

    System.Collections.IEnumerator fadeCoroutine(float _duration, Color _fromColor, Color _toColor)
    {
        color = _fromColor;
        updateColor();

        float oneOverDuration = 1f / _duration;
        float t = 0;

        while(t < _duration)
        {
            color = Color.Lerp(_fromColor, _toColor, t * oneOverDuration);
            yield return null;
            t += Time.deltaTime;
        }

        color = _toColor;
    }

    /// <summary>
    /// In this class it is called only at the start of a fade.
    /// </summary>
    protected virtual void updateColor()
    {}
}
