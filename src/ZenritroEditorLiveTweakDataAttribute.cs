/*
 * Answers IAttributeProperty with fixed values except for the name and filter type given to the
 * constructor. Both Friendly and FriendlyEditor return that one name, and Desc and DisplayRoot are
 * empty. Visible is true, Save is false, and DisplayIndex is -1.
 */
using System;

/// <summary>
/// A property that the editor watches and tweaks live; it is not saved.
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
public class ZenritroEditorLiveTweakDataAttribute : Attribute, IAttributeProperty
{
    public ZenritroEditorLiveTweakDataAttribute(string _friendlyName, Type _filterType = null)
    {
        m_friendlyName = _friendlyName;
        // _filterType defaults to null, so FilterType is null unless a type is passed.
        m_filterType = _filterType;
    }

    #region IAttributeProperty implementation

    public string Friendly
    {
        get { return m_friendlyName; }
    }

    public string FriendlyEditor
    {
        get { return m_friendlyName; }
    }

    public string Desc
    {
        get { return string.Empty; }
    }

    public bool Visible
    {
        get { return true; }
    }

    public bool Save
    {
        get { return false; }
    }

    public Type FilterType
    {
        get { return m_filterType; }
    }

    public int DisplayIndex
    {
        get { return -1; }
    }

    public string DisplayRoot
    {
        get { return string.Empty; }
    }

    #endregion

    private string m_friendlyName;
    private Type m_filterType;
}
