using System;

/// <summary>
/// Names the property that decides whether the inspector shows the field.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class VisibleOnAttribute : Attribute
{
    protected string m_propertyName;
    protected bool m_bValue;

    public VisibleOnAttribute(string _propertyName, bool _bValue)
    {
        m_propertyName = _propertyName;
        m_bValue = _bValue;
    }
}
