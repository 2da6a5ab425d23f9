// small helper engine to help running a rtt template
// related to static data classes and watchers

using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// This concept is about exposing properties from a target object.
/// 
/// Properties tagged with a custom attribute are listed through reflection,
/// sorted by their display index and shown with a uniform set of widgets
/// so they can be tweaked at runtime.
/// </summary>
public class ZenritroEditorDataAttributeTemplateHelper<T> where T : class
{
    #region Members
    /// <summary>
    /// Object whose declared properties are listed, read and written through reflection on every
    /// GUI pass.
    /// </summary>
    protected T m_target;
    /// <summary>
    /// Used only to compare property layouts; when it is null or laid out differently, no reference
    /// properties are passed on.
    /// </summary>
    protected UnityEngine.Object m_prefabVersion;

    const float FieldWidth = 300;
    /// <summary>
    /// Counts the sliders drawn in the current pass, so the n-th slider of every pass reuses pool
    /// slot n-1.
    /// </summary>
    protected int m_sliderCounter;
    /// <summary>
    /// Last handle position of each slider, indexed by draw order; _horizontalSlider grows it one
    /// entry at a time, and the slots persist across passes.
    /// </summary>
    protected List<float> m_sliderValuesPool = new List<float>(20);
    /// <summary>
    /// Scroll offset of the runtime scroll view, kept between passes.
    /// </summary>
    Vector2 scrollPosition = Vector2.zero;
    // used to display the custom properties in display order, ordered once per gui pass and all of them at once
    List<CustomAttributeItem> attributeIndexer = new List<CustomAttributeItem>(10);
    /// <summary>
    /// One tagged property: its attribute, its position in the reflected property array and the key
    /// it is sorted by.
    /// </summary>
    class CustomAttributeItem
    {
        public Attribute attrib {get;set;}
        public int propertyIndex {get;set;}
        public int sortIndex {get;set; }
    }
    #endregion

    #region Public methods
    /// <summary>
    /// Uses the given object as the reference whose property layout is checked against the
    /// target's.
    /// </summary>
    public ZenritroEditorDataAttributeTemplateHelper(T _target, UnityEngine.Object _prefabVersion)
    {
        m_target = _target;
        m_prefabVersion = _prefabVersion;
    }

    /// <summary>
    /// Derives the reference object from the target itself through _autoDetermintePrefab.
    /// </summary>
    public ZenritroEditorDataAttributeTemplateHelper(T _target)
    {
        m_target = _target;
        _autoDetermintePrefab();
    }

    /**
     * Put displayer for custom attributes into GUI
     * @param _bEditor if true, values are only read back and no runtime widgets are drawn
     * @return true if some edition occured, false otherwise
     */
    public bool CustomAttributeOnInspectorGUI(bool _bEditor)
    {
        // When _bEditor is true, every widget helper returns its input without drawing, so no
        // property is written and the method returns false.
        bool bChanges = false;
        // Slider slots are matched by draw order, so the counter must restart before any widget is
        // drawn.
        m_sliderCounter = 0;

        if (!_bEditor)
        {
            // Resets the global GUI tint before the runtime widgets are drawn.
            GUI.color = Color.white;
        }

        // DeclaredOnly leaves out inherited properties; NonPublic adds the private and protected
        // ones declared on the runtime type.
        PropertyInfo[] properties = m_target.GetType().GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        PropertyInfo[] prefabProperties = null;
        if(m_prefabVersion != null)
        {
            prefabProperties = m_prefabVersion.GetType().GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // verify prefab to check if it has exactly the same propertie layout
            bool bSameLayout = true;
            // Names are compared position by position, so the same names in another order count as
            // a different layout.
            if(prefabProperties.Length == properties.Length)
            {
                for(int idx=0;idx < prefabProperties.Length;idx++)
                {
                    if(prefabProperties[idx].Name != properties[idx].Name)
                    {
                        bSameLayout = false;
                        break;
                    }
                }
            }
            else
            {
                bSameLayout = false;
            }
            // On a mismatch the reference properties are dropped, so the display pass receives
            // null.
            if(!bSameLayout)
            {
                prefabProperties = null;
            }
        }

        // for the editor we put a ZenritroEditorLiveTweakDataAttribute on the watched tweak data
        if (_bEditor)
        {
            // The editor pass handles live-tweak properties first and the data-attribute
            // properties next; each pass clears and refills the shared attributeIndexer, so their
            // items never mix.
            bChanges |= _displayCustomAttributes<ZenritroEditorLiveTweakDataAttribute>(properties, prefabProperties, _bEditor, false);
        }

        if (!_bEditor)
        {
            if (properties.Length > 0)
            {
                // The heading appears whenever the type declares any property, even if none of
                // them carries the attribute.
                GUILayout.Label("Custom Attributes:");
            }
        }
        // for the pdb editor we do the same thing for the exported data
        bChanges |= _displayCustomAttributes<ZenritroEditorDataAttribute>(properties, prefabProperties, _bEditor, false);

        return bChanges;
    }

    /// <summary>
    /// Takes the reference object from ActorBase.Prefab when the target is an ActorBase, and clears
    /// it otherwise.
    /// </summary>
    protected void _autoDetermintePrefab()
    {
        // search for an ActorBase
        ActorBase actionActor = m_target as ActorBase;
        if(actionActor != null)
        {
            m_prefabVersion = actionActor.Prefab;
        }
        else
        {
            this.m_prefabVersion = null;
        }
    }

    /// <summary>
    /// Orders items by ascending sortIndex; List.Sort is not stable, so items with equal keys may
    /// come out in any order.
    /// </summary>
    static int CompareCustomAttributeItem(CustomAttributeItem a, CustomAttributeItem b)
    {
        return a.sortIndex - b.sortIndex;
    }

    /// <summary>
    /// Returns the sortIndex of the first indexed item whose Friendly text equals _name, or -1 when
    /// none does. Only visible properties tagged with the same attribute in the current pass can
    /// match.
    /// </summary>
    protected int _findCustomAttributesDisplayIndex<TAttrib>(string _name) where TAttrib : Attribute, IAttributeProperty
    {
        for (int idx = 0; idx < attributeIndexer.Count; idx++)
        {
            CustomAttributeItem item = attributeIndexer[idx];
            // Every item in the list was added with this same attribute type in the current pass,
            // so the cast holds.
            if (((TAttrib)item.attrib).Friendly == _name)
            {
                return item.sortIndex;
            }
        }
        return -1;
    }

    /// <summary>
    /// Indexes, sorts and draws every visible property tagged with TAttrib. Returns true when a
    /// value was changed.
    /// </summary>
    protected bool _displayCustomAttributes<TAttrib>(PropertyInfo[] properties, PropertyInfo[] prefabPropertiesOrNil, bool _bEditor, bool _bReadOnly) where TAttrib : Attribute, IAttributeProperty
    {
        bool bHasChanged = false;
        int customAttribsCount = 0;

        // Outside the editor the whole list sits in a vertical group holding a scroll view; the
        // End calls after the loop close both, under the same condition.
        if (!_bEditor)
        {
            GUILayout.BeginVertical();
            scrollPosition = GUILayout.BeginScrollView(scrollPosition);
        }

        // find custom attributes and index them
        attributeIndexer.Clear();
        for (int idxProperty = 0; idxProperty < properties.Length; idxProperty++)
        {
            PropertyInfo property = properties[idxProperty];

            // Unless _bReadOnly is set, a property needs both a getter and a setter, because each
            // widget branch reads the value and may write it back.
            if (!_bReadOnly && (!property.CanRead || !property.CanWrite))
                continue;
            
            // Attributes declared on inherited members count too; only the first matching
            // attribute is used.
            object[] rgAttribute = property.GetCustomAttributes(typeof(TAttrib), true);
            if(rgAttribute.Length > 0)
            {
                // it has a custom attribute!
                TAttrib customAttribute = (TAttrib)rgAttribute[0];
                if (!customAttribute.Visible)
                    continue;
                
                CustomAttributeItem item = new CustomAttributeItem();
                item.attrib = customAttribute;
                item.propertyIndex = idxProperty;
                // An explicit DisplayIndex wins; otherwise the key is ten times the reflected
                // position, so a property at position 3 with no DisplayIndex sorts at 30, which
                // leaves room for explicit indexes between neighbours.
                item.sortIndex = (customAttribute.DisplayIndex > -1 ? customAttribute.DisplayIndex : idxProperty * 10);
                attributeIndexer.Add(item);
            }
        }

        // compute real sorting indexes (this is a two pass because of the DisplayRoot stuff, cannot do it in one pass due to the order undefinition)
        for (int idx = 0; idx < attributeIndexer.Count; idx++)
        {
            CustomAttributeItem item = attributeIndexer[idx];
            TAttrib customAttribute = (TAttrib)item.attrib;

            // A DisplayRoot names another item's Friendly text and places this item relative to
            // that one.
            string displayRoot = customAttribute.DisplayRoot;
            if (!string.IsNullOrEmpty(displayRoot))
            {
                // search for the good prefix to append
                int baseCatIndex = _findCustomAttributesDisplayIndex<TAttrib>(displayRoot);
                if (baseCatIndex > -1)
                {
                    // Example: a root at sortIndex 20 with DisplayIndex 2 gives 22, just after the
                    // root. If no root is found, the first-pass key stays. Roots are read from the
                    // list while it is being updated, so a root that was itself moved earlier in
                    // this loop contributes its new key.
                    item.sortIndex = baseCatIndex + customAttribute.DisplayIndex;
                }
            }
        }

        // sort
        attributeIndexer.Sort(CompareCustomAttributeItem);

        // display now each property in the order generated
        for (int idx = 0; idx < attributeIndexer.Count; idx++)
        {
            CustomAttributeItem item = attributeIndexer[idx];
            TAttrib customAttribute = (TAttrib)item.attrib;
            int idxProperty = item.propertyIndex;
            PropertyInfo property = properties[idxProperty];

            AttributeFilter filter = null;
            if (customAttribute.FilterType != null)
            {
                // A filter is created through its parameterless constructor for each drawn
                // property on every pass; if its Display returns false for the target, the
                // property is skipped and not counted.
                filter = (AttributeFilter)Activator.CreateInstance(customAttribute.FilterType);
            }
            if (filter != null && !filter.Display(m_target))
            {
                continue;
            }

            customAttribsCount++;

            // Example: FriendlyEditor "Speed" with Desc "m/s" is labelled "Speed (m/s)".
            string displayName = customAttribute.FriendlyEditor;
            if (!string.IsNullOrEmpty(customAttribute.Desc))
            {
                displayName += " (" + customAttribute.Desc + ")";
            }

            object valueObj = property.GetValue(m_target, null);
            // The runtime type of the value picks the widget, falling back to the declared type
            // when the value is null, so a null string still gets a text field.
            Type valueType = valueObj != null ? valueObj.GetType() : property.PropertyType;
            GUILayout.BeginHorizontal();
            // Each branch draws one widget, then writes the property and flags a change only when
            // the returned value differs from the value that was read.
            if (valueType.IsEnum)
            {
                Enum enumVal = (Enum)valueObj;
                Enum newEnumVal = _enumGUILayout(displayName, enumVal, _bEditor, filter);
                if (!enumVal.Equals(newEnumVal))
                {
                    bHasChanged = true;
                    property.SetValue(m_target, newEnumVal, null);
                }
            }
            else if (valueType == typeof(bool))
            {
                bool boolVal = (bool)valueObj;
                bool newBoolVal = _toggleGUILayout(displayName, boolVal, _bEditor);
                if (boolVal != newBoolVal)
                {
                    bHasChanged = true;
                    property.SetValue(m_target, newBoolVal, null);
                }
            }
            else if (valueType == typeof(int))
            {
                int intVal = (int)valueObj;
                int newIntVal = _intGUILaout(displayName, intVal, _bEditor);
                if (intVal != newIntVal)
                {
                    bHasChanged = true;
                    property.SetValue(m_target, newIntVal, null);
                }
            }
            else if (valueType == typeof(float))
            {
                float floatVal = (float)valueObj;
                float newFloatVal = _floatGUILaout(displayName, floatVal, _bEditor);
                if (floatVal != newFloatVal)
                {
                    bHasChanged = true;
                    property.SetValue(m_target, newFloatVal, null);
                }
            }
            else if (valueType == typeof(Vector2))
            {
                Vector2 vector2Val = (Vector2)valueObj;
                Vector2 newVector2Val = _vector2GUILayout(displayName, vector2Val, _bEditor);
                // Unity's vector equality is approximate, so a change smaller than about 1e-5 is
                // neither written nor reported.
                if (vector2Val != newVector2Val)
                {
                    bHasChanged = true;
                    property.SetValue(m_target, newVector2Val, null);
                }
            }
            else if (valueType == typeof(Vector3))
            {
                Vector3 vector3Val = (Vector3)valueObj;
                Vector3 newVector3Val = _vector3GUILayout(displayName, vector3Val, _bEditor);
                if (vector3Val != newVector3Val)
                {
                    property.SetValue(m_target, newVector3Val, null);
                    bHasChanged = true;
                }
            }
            else if (valueType == typeof(Vector4))
            {
                Vector4 vector4Val = (Vector4)valueObj;
                Vector4 newVector4Val = _vector4GUILayout(displayName, vector4Val, _bEditor);
                if (vector4Val != newVector4Val)
                {
                    bHasChanged = true;
                    property.SetValue(m_target, newVector4Val, null);
                }
            }
            else if (valueType == typeof(Color))
            {
                Color colorVal = (Color)valueObj;
                Color newColorVal = _colorGUILayout(displayName, colorVal, _bEditor);
                if (colorVal != newColorVal)
                {
                    bHasChanged = true;
                    property.SetValue(m_target, newColorVal, null);
                }
            }
            else if (valueType == typeof(string))
            {
                string stringVal = (string)valueObj;
                string newStringVal = _stringGUILayout(displayName, stringVal, _bEditor);
                if (stringVal != newStringVal)
                {
                    property.SetValue(m_target, newStringVal, null);
                    bHasChanged = true;
                }
            }
            else
            {
                // A property of any other type is only labelled; it is never edited or written.
                GUILayout.Label("Unknown property \"" + property.Name + "\" (type \"" + valueType + "\"), please warn the dumb guy who made this shit");
            }
            GUILayout.EndHorizontal();
        }

        // Closes the scroll view and vertical group opened at the top, under the same runtime-only
        // condition.
        if (!_bEditor)
        {
            GUILayout.EndScrollView();
            GUILayout.EndVertical();
        }

        // Shown only at runtime, and only when no property passed the visibility and filter
        // checks.
        if (customAttribsCount == 0 && !_bEditor)
        {
            GUILayout.Label("None!");
        }
        return bHasChanged;
    }

    /// <summary>
    /// In editor mode returns the value without drawing; otherwise a relative slider nudges the
    /// value and a text field shows it.
    /// </summary>
    protected float _floatGUILaout(string _name, float _selected, bool _bEditor)
    {
        if (_bEditor)
        {
            return _selected;
        }

        GUILayout.BeginVertical();
        GUILayout.Label(_name);
        float newFloatVal = _selected;
        GUILayout.BeginHorizontal();
        _horizontalSlider(ref newFloatVal);
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();
        GUILayout.TextField(newFloatVal.ToString());
        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
        return newFloatVal;
    }

    protected int _intGUILaout(string _name, int _selected, bool _bEditor)
    {
        if (_bEditor)
        {
            return _selected;
        }

        GUILayout.BeginVertical();
        GUILayout.Label(_name);
        int newIntVal = _selected;
        GUILayout.BeginHorizontal();
        // The minus and plus buttons step the value by one per click.
        if (GUILayout.Button("-"))
        {
            newIntVal--;
        }
        GUILayout.TextField(newIntVal.ToString());
        if (GUILayout.Button("+"))
        {
            newIntVal++;
        }
        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
        return newIntVal;
    }

    protected bool _toggleGUILayout(string _name, bool _selected, bool _bEditor)
    {
        if (_bEditor)
        {
            return _selected;
        }
        // Outside the editor the toggle draws its own label and returns the state after any click.
        return GUILayout.Toggle(_selected, _name);
    }

    protected string _stringGUILayout(string _name, string _current, bool _bEditor)
    {
        if (_bEditor)
        {
            return _current;
        }
        GUILayout.BeginVertical();
        GUILayout.Label(_name);
        // Returns whatever the field holds after this pass, so typed text becomes the new value
        // directly.
        string newVal = GUILayout.TextField(_current);
        GUILayout.EndVertical();
        return newVal;
    }

    protected Color _colorGUILayout(string _name, Color _current, bool _bEditor)
    {
        if (_bEditor)
        {
            return _current;
        }

        Color newColorVal = _current;

        GUILayout.BeginVertical();
        GUILayout.Label(_name + " (r/g/b/a)");

        GUILayout.BeginHorizontal();

        _horizontalSlider(ref newColorVal.r);
        _horizontalSlider(ref newColorVal.g);
        _horizontalSlider(ref newColorVal.b);
        _horizontalSlider(ref newColorVal.a);

        GUILayout.EndHorizontal();

        // Slider nudges can push a channel outside 0 to 1, so each channel is clamped here; for
        // example, r at 0.9 nudged by 0.3 gives 1.2, which is clamped to 1.
        newColorVal.r = Mathf.Clamp(newColorVal.r, 0f, 1.0f);
        newColorVal.g = Mathf.Clamp(newColorVal.g, 0f, 1.0f);
        newColorVal.b = Mathf.Clamp(newColorVal.b, 0f, 1.0f);
        newColorVal.a = Mathf.Clamp(newColorVal.a, 0f, 1.0f);

        GUILayout.BeginHorizontal();

        GUILayout.TextField(newColorVal.r.ToString());
        GUILayout.TextField(newColorVal.g.ToString());
        GUILayout.TextField(newColorVal.b.ToString());
        GUILayout.TextField(newColorVal.a.ToString());

        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
        return newColorVal;
    }

    /// <summary>
    /// One relative slider per component with no clamping, so components can move past any range
    /// through repeated nudges.
    /// </summary>
    protected Vector4 _vector4GUILayout(string _name, Vector4 _current, bool _bEditor)
    {
        if (_bEditor)
        {
            return _current;
        }

        Vector4 newVector4Val = _current;

        GUILayout.BeginVertical();
        GUILayout.Label(_name + " (x/y/z/w)");

        GUILayout.BeginHorizontal();

        _horizontalSlider(ref newVector4Val.x);
        _horizontalSlider(ref newVector4Val.y);
        _horizontalSlider(ref newVector4Val.z);
        _horizontalSlider(ref newVector4Val.w);
        
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();

        GUILayout.TextField(newVector4Val.x.ToString());
        GUILayout.TextField(newVector4Val.y.ToString());
        GUILayout.TextField(newVector4Val.z.ToString());
        GUILayout.TextField(newVector4Val.w.ToString());

        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
        return newVector4Val;
    }
    /// <summary>
    /// Same layout as the four-component version, with three sliders and three read-out fields.
    /// </summary>
    protected Vector3 _vector3GUILayout(string _name, Vector3 _current, bool _bEditor)
    {
        if (_bEditor)
        {
            return _current;
        }

        Vector3 newVector3Val = _current;

        GUILayout.BeginVertical();
        GUILayout.Label(_name + " (x/y/z)");

        GUILayout.BeginHorizontal();

        _horizontalSlider(ref newVector3Val.x);
        _horizontalSlider(ref newVector3Val.y);
        _horizontalSlider(ref newVector3Val.z);
        
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();

        GUILayout.TextField(newVector3Val.x.ToString());
        GUILayout.TextField(newVector3Val.y.ToString());
        GUILayout.TextField(newVector3Val.z.ToString());

        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
        return newVector3Val;
    }

    /// <summary>
    /// Turns an absolute slider over -1 to 1 into a relative nudge: the value moves by however far
    /// the handle moved since the last pass. Example: slot 0.2 dragged to 0.5 adds 0.3 and stores
    /// 0.5.
    /// </summary>
    protected void _horizontalSlider(ref float _value)
    {
        m_sliderCounter++;
        // The slider at draw position n needs pool slot n-1; a new slider gets a slot starting at
        // 0.
        if(m_sliderValuesPool.Count < m_sliderCounter)
        {
            m_sliderValuesPool.Add(0f);
        }
        float newVal = GUILayout.HorizontalSlider(m_sliderValuesPool[m_sliderCounter-1], -1, 1);
        if (newVal != m_sliderValuesPool[m_sliderCounter-1])
        {
            float diff = (newVal - m_sliderValuesPool[m_sliderCounter - 1]);
            _value += diff;

            // A handle that reaches either end is stored as 0.5, so on the next pass it is drawn
            // away from the end and can keep nudging. Example: dragging from 0.5 to -1 subtracts
            // 1.5, then the handle returns to 0.5.
            if (newVal >= 1 || newVal <= -1)
                newVal = .5f;
            m_sliderValuesPool[m_sliderCounter - 1] = newVal;
        }
    }

    /// <summary>
    /// Same layout as the larger vector widgets, with two sliders and two read-out fields.
    /// </summary>
    protected Vector2 _vector2GUILayout(string _name, Vector2 _current, bool _bEditor)
    {
        if (_bEditor)
        {
            return _current;
        }

        Vector2 newVector2Val = _current;

        GUILayout.BeginVertical();
        GUILayout.Label(_name + " (x/y)");
        GUILayout.BeginHorizontal();
        _horizontalSlider(ref newVector2Val.x);
        _horizontalSlider(ref newVector2Val.y);
        GUILayout.EndHorizontal();
        GUILayout.BeginHorizontal();

        GUILayout.TextField(newVector2Val.x.ToString());
        GUILayout.TextField(newVector2Val.y.ToString());

        GUILayout.EndHorizontal();
        GUILayout.EndVertical();
        return newVector2Val;
    }

    /// <summary>
    /// Outside the editor, shows the current value and one button per enum name; a filter can hide
    /// names through DisplayEnum. The first button clicked in this pass wins, and its name is
    /// parsed back into the same enum type. In editor mode, or when nothing is clicked, the input
    /// is returned.
    /// </summary>
    protected System.Enum _enumGUILayout(string _name, System.Enum _selected, bool _bEditor, AttributeFilter _filterOrNil)
    {
        if (!_bEditor)
        {
            GUILayout.BeginVertical();
            GUILayout.Label(_name + ": " + _selected);
            string[] rgNames = System.Enum.GetNames(_selected.GetType());
            var rgValues = System.Enum.GetValues(_selected.GetType());
            int selectedIndex = -1;
            for (int i = 0; i < rgNames.Length; i++)
            {
                if (_filterOrNil != null && !_filterOrNil.DisplayEnum(m_target, (int)rgValues.GetValue(i)))
                {
                    continue;
                }
                if (GUILayout.Button(rgNames[i]))
                {
                    selectedIndex = i;
                    break;
                }
            }
            GUILayout.EndVertical();
            if (selectedIndex > -1)
            {
                return (System.Enum)System.Enum.Parse(_selected.GetType(), rgNames[selectedIndex]);
            }
        }
        return _selected;
    }

    /// <summary>
    /// Copies both wrap modes and replaces every key of _dst with the keys of _src; does nothing if
    /// either curve is null.
    /// </summary>
    protected void _copyCurveContent(AnimationCurve _src, AnimationCurve _dst)
    {
        if (_src == null || _dst == null)
            return;
        _dst.preWrapMode = _src.preWrapMode;
        _dst.postWrapMode = _src.postWrapMode;
        int removeKeysCount = _dst.keys.Length;
        // Keys are removed from the last index down, so the remaining indexes stay valid while the
        // curve shrinks.
        for (int idx = removeKeysCount - 1; idx >= 0; idx--)
        {
            _dst.RemoveKey(idx);
        }
        for (int idx = 0; idx < _src.keys.Length; idx++)
        {
            _dst.AddKey(_src.keys[idx]);
        }
    }
    /// <summary>
    /// True only when both curves exist and match in key count, both wrap modes and every key in
    /// order; two null curves compare as unequal.
    /// </summary>
    protected bool _isCurveContentEqual(AnimationCurve _curve1, AnimationCurve _curve2)
    {
        if (_curve1 == null || _curve2 == null)
            return false;
        if (_curve1.keys == null || _curve2.keys == null)
            return false;
        if (_curve1.keys.Length != _curve2.keys.Length)
            return false;
        if (_curve1.postWrapMode != _curve2.postWrapMode)
            return false;
        if (_curve1.preWrapMode != _curve2.preWrapMode)
            return false;
        for (int idx = 0; idx < _curve1.keys.Length; idx++)
        {
            var key1 = _curve1.keys[idx];
            var key2 = _curve2.keys[idx];
            if (!key1.Equals(key2))
            {
                return false;
            }
        }
        return true;
    }
    #endregion
}
