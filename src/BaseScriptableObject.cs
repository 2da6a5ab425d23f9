using UnityEngine;

/// <summary>
/// Base of the game's assets.
/// </summary>
public class BaseScriptableObject : ScriptableObject
{
    protected virtual void OnEnable()
    {
    }
}
