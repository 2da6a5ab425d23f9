/*
 * Filter base whose display checks for objects and for single enum values both default to true.
 */
using UnityEngine;

public abstract class AttributeFilter
{
    public virtual bool Display(object obj)
    {
        return true;
    }

    public virtual bool DisplayEnum(object obj, int enumValue)
    {
        return true;
    }
}
