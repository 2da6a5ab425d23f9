/*
 * Draws the inherited box-collider gizmo in green when the object is selected.
 */
using UnityEngine;

public class ZenritroBeamBoxCollider : ZenritroBoxCollider 
{
    protected override void OnDrawGizmosSelected()
    {
        _drawGizmo(Color.green);
    }
}
