using UnityEngine;

/// <summary>
/// A class, not a struct: the database's Write methods change an item through a local copy.
/// </summary>
[System.Serializable]
public class ZenritroBeamBoxCollideDatabaseItem
{
    public Vector3 Size;
    public Vector3 Center;
    public Vector2 LightOffset;
    public float LightAngle;
}
