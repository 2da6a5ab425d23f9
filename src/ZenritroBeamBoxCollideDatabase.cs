/*
 * Stores a box-collider size and center, plus a light offset and angle, for each accepted mask,
 * and copies them between this asset and objects in the scene. A static table maps each mask to a
 * slot in the serialized items array. Tweak methods copy a slot onto a collider or transform, and
 * Write methods copy the live values into the slot. An unknown mask logs an error against the
 * object that was passed in.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZenritroBeamBoxCollideDatabase : BaseScriptableObject 
{
    /// <summary>
    /// Maps the ten accepted masks to item slots 0 to 9, so mask 9 reads items[3] and mask 1 reads
    /// items[6]. Any other mask, such as 0 or 7, is rejected with an error.
    /// </summary>
    static Dictionary<int /**mask*/,int /**index*/> MaskEntryID = new Dictionary<int,int>() {
        {3,0},
        {5,1},
        {6,2},
        {9,3},
        {10,4},
        {12,5},
        {1,6},
        {2,7},
        {4,8},
        {8,9},
    };

    [SerializeField]
    ZenritroBeamBoxCollideDatabaseItem[] items;

    #region Public methods
    protected override void OnEnable()
    {
        // Keeps items exactly as long as the mask table, so every mapped index is in range;
        // Array.Resize keeps existing entries and pads or truncates the rest.
        if (items == null || items.Length != MaskEntryID.Count) {
            System.Array.Resize<ZenritroBeamBoxCollideDatabaseItem>(ref items, MaskEntryID.Count);
        }
    }

    public void TweakBeamCollider(int _mask, ref ZenritroBeamBoxCollider _collider)
    {
        int index = 0;
        if (MaskEntryID.TryGetValue(_mask, out index))
        {
            ZenritroBeamBoxCollideDatabaseItem item = items[index];
            _collider.Size = item.Size;
            _collider.Center = item.Center;
        }
        else
        {
            Debug.LogError("Mask doesn't exists: " + _mask, _collider.gameObject);
        }
    }

    public void WriteBeamColliderTweak(int _mask, ZenritroBeamBoxCollider _collider)
    {
        int index = 0;
        if (MaskEntryID.TryGetValue(_mask, out index))
        {
            ZenritroBeamBoxCollideDatabaseItem item = items[index];
            item.Size = _collider.Size;
            item.Center = _collider.Center;
        }
        else
        {
            Debug.LogError("Mask doesn't exists: " + _mask, _collider.gameObject);
        }
    }

    public void TweakLightOffsetsAngle(int _mask, Transform _tr)
    {
        int index = 0;
        if (MaskEntryID.TryGetValue(_mask, out index))
        {
            ZenritroBeamBoxCollideDatabaseItem item = items[index];
            // Only x and y of the local position and z of the local Euler angles are replaced; the
            // other components are kept.
            Vector3 lp = _tr.localPosition;
            lp.x = item.LightOffset.x;
            lp.y = item.LightOffset.y;
            _tr.localPosition = lp;
            Vector3 le = _tr.localEulerAngles;
            le.z = item.LightAngle;
            _tr.localEulerAngles = le;
        }
        else
        {
            Debug.LogError("Mask doesn't exists: " + _mask, _tr.gameObject);
        }
    }

    public void WriteLightOffsetsAngle(int _mask, Transform _tr)
    {
        int index = 0;
        if (MaskEntryID.TryGetValue(_mask, out index))
        {
            ZenritroBeamBoxCollideDatabaseItem item = items[index];
            item.LightOffset.x = _tr.localPosition.x;
            item.LightOffset.y = _tr.localPosition.y;

            item.LightAngle = _tr.localEulerAngles.z;
        }
        else
        {
            Debug.LogError("Mask doesn't exists: " + _mask, _tr.gameObject);
        }
    }
    #endregion
}
