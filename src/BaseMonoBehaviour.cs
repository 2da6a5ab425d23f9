using UnityEngine;

public class BaseMonoBehaviour : MonoBehaviour
{
    /// <summary>
    /// The nearest T on the parent, then the grandparent and so on; this object is not searched, so
    /// a component never finds itself. Null when no ancestor has one.
    /// </summary>
    public T getComponentInAncestors<T>() where T : Component
    {
        for (Transform ancestor = transform.parent; ancestor != null; ancestor = ancestor.parent)
        {
            T component = ancestor.GetComponent<T>();
            if (component != null)
            {
                return component;
            }
        }
        return null;
    }
}
