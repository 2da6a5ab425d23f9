/*
 * Stores a 2D position and tangent as two serializable Vector2 fields.
 */
using UnityEngine;

[System.Serializable]
public class BezierNode2
{
    public Vector2 pos;
    public Vector2 tan;

    /// <summary>
    /// Leaves both vectors at their default of zero.
    /// </summary>
    public BezierNode2()
    {
    }

    public BezierNode2(Vector2 _pos, Vector2 _tan)
    {
        pos = _pos;
        tan = _tan;
    }
}
