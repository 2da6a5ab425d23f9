using System;

/// <summary>
/// A property that the editor shows live for debugging; it is watched as the live tweak data is.
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
public class ZenritroEditorLiveDebugViewDataAttribute : ZenritroEditorLiveTweakDataAttribute
{
    public ZenritroEditorLiveDebugViewDataAttribute(string _friendlyName, Type _filterType = null)
        : base(_friendlyName, _filterType)
    {
    }
}
