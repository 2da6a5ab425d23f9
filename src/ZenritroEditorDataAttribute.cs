/*
 * Attaches editor metadata to a class, enum, constructor, property, field or method, at most once
 * per member. The metadata is a friendly name, description, display root, visible and save flags,
 * an optional filter type and a display index. Every constructor forwards to _constructor, filling
 * omitted text with string.Empty, omitted flags with true and the display index with -1. Only the
 * first constructor takes a display index. Values are read back through the IAttributeProperty
 * getters, where Friendly and FriendlyEditor both return the friendly name.
 */
using System;
using UnityEngine;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Method, AllowMultiple = false)]
public class ZenritroEditorDataAttribute : Attribute, IAttributeProperty
{
    /// <summary>
    /// A usage with two strings resolves to the name, description and filter-type overload, because
    /// this one also requires a display root.
    /// </summary>
    public ZenritroEditorDataAttribute(string _friendlyName, string _desc, string _displayRoot, Type _filterType = null, int _displayIndex = -1)
    {
        _constructor(_friendlyName, _desc, _displayRoot, true, true, _filterType, _displayIndex);
    }

    public ZenritroEditorDataAttribute(string _friendlyName, string _desc, string _displayRoot, bool _bVisible, bool _bSave, Type _filterType = null)
    {
        _constructor(_friendlyName, _desc, _displayRoot, _bVisible, _bSave, _filterType, -1);
    }

    public ZenritroEditorDataAttribute(string _friendlyName, string _desc, Type _filterType = null)
    {
        _constructor(_friendlyName, _desc, string.Empty, true, true, _filterType, -1);
    }

    public ZenritroEditorDataAttribute(string _friendlyName, string _desc, bool _bVisible, bool _bSave, Type _filterType = null)
    {
        _constructor(_friendlyName, _desc, string.Empty, _bVisible, _bSave, _filterType, -1);
    }

    public ZenritroEditorDataAttribute(string _friendlyName, Type _filterType = null)
    {
        _constructor(_friendlyName, string.Empty, string.Empty, true, true, _filterType, -1);
    }

    public ZenritroEditorDataAttribute(string _friendlyName, bool _bVisible, bool _bSave, Type _filterType = null)
    {
        _constructor(_friendlyName, string.Empty, string.Empty, _bVisible, _bSave, _filterType, -1);
    }

    /// <summary>
    /// The default values here are never used, since each constructor passes all seven arguments.
    /// </summary>
    protected void _constructor(string _friendlyName, string _desc, string _displayRoot, bool _bVisible, bool _bSave, Type _filterType = null, int _displayIndex = -1)
    {
        m_friendlyName = _friendlyName;
        m_desc = _desc;
        m_displayRoot = _displayRoot;
        m_bVisible = _bVisible;
        m_bSave = _bSave;
        m_filterType = _filterType;
        m_displayIndex = _displayIndex;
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
        get { return m_desc; }
    }

    public bool Visible
    {
        get { return m_bVisible; }
    }

    public bool Save
    {
        get { return m_bSave; }
    }

    public Type FilterType
    {
        get { return m_filterType; }
    }

    public int DisplayIndex
    {
        get { return m_displayIndex; }
    }

    public string DisplayRoot
    {
        get { return m_displayRoot; }
    }

    #endregion

    private string m_friendlyName;
    private string m_displayRoot;

    /// <summary>
    /// These initializers are overwritten by _constructor, which every constructor calls.
    /// </summary>
    private string m_desc = string.Empty;
    private bool m_bVisible = true;
    private bool m_bSave = true;
    private System.Type m_filterType = null;
    private int m_displayIndex = -1;
}
