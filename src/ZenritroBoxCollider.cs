using UnityEngine;

public class ZenritroBoxCollider : MonoBehaviour
{
    public Vector3 Size = Vector3.one;
    public Vector3 Center;

    protected virtual void OnDrawGizmosSelected()
    {
        _drawGizmo(Color.white);
    }

    /// <summary>
    /// A wire box of Size at Center, Center being local to the object.
    /// </summary>
    protected void _drawGizmo(Color _color)
    {
        Gizmos.color = _color;
        Gizmos.DrawWireCube(transform.position + Center, Size);
    }
}
