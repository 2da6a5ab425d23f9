using UnityEngine;

// this proxy is uesed to help with called OnBecameVisible and OnBecomeInvisible()

// When you instantiate an prefab, to react to the Renderer.isVisible changes the only easy way is to implement OnBecameVisible and OnBecomeInvisible functions **on a Monobehaviour**.
// But if you instantiate a prefab with this component already inside, you don't really have any control as to when to subscribe to the animator.isVisible unless you use invoke
// which is quite costly in terms of execution time.

// To use this proxy, simply instantiate a GameObject, then use gameObject.AddComponent<OnBecameVisibleProxy>().Register(onVisible, onInvisible);
public class OnBecameVisibleProxy : MonoBehaviour
{
    /// <summary>
    /// Parameterless callbacks; a null passed to Register turns the matching notification off.
    /// </summary>
    public delegate void OnBecameVisibleCallback();
    public delegate void OnBecameInvisibleCallback();

    protected OnBecameVisibleCallback m_OnBecameVisibleCallback = null;
    protected OnBecameInvisibleCallback m_OnBecameInvisibleCallback = null;


    #region Public methods
    public void Register(OnBecameVisibleCallback _visibleCallback, OnBecameInvisibleCallback _invisibleCallback)
    {
        // Each call replaces both callbacks; they are not combined with earlier ones.
        m_OnBecameVisibleCallback = _visibleCallback;
        m_OnBecameInvisibleCallback = _invisibleCallback;
    }


    /// <summary>
    /// Unity sends this when a renderer on this object becomes visible to any camera.
    /// </summary>
    protected void OnBecameVisible()
    {
        if (m_OnBecameVisibleCallback != null)
        {
            m_OnBecameVisibleCallback();
        }
    }

    protected void OnBecameInvisible()
    {
        if (m_OnBecameInvisibleCallback != null)
        {
            m_OnBecameInvisibleCallback();
        }
    }
    #endregion
}
