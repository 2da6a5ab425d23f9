/*
 * Holds shared constants for layers, draw depths, level limits and block geometry; the half size,
 * reciprocal and 3D size are all derived from BlockSize, so changing it updates them together.
 */
using UnityEngine;

public class ZenritroGlobalValues {
    public const int LayerDefault = 0;
    public const int LayerHUD = 8;

    public const float DecalOffset = 0.0001f;

    public const int MaxLevelSize = 100;
    public const int MaxBlockInLevel = 1000000;
    public const float BlockSize = 1.0f;
    /// <summary>
    /// With BlockSize 1.0, HalfBlockSize is 0.5 and OneOverBlockSize is 1.0.
    /// </summary>
    public const float HalfBlockSize = BlockSize * 0.5f;
    public const float OneOverBlockSize = 1.0f / BlockSize;

    public const float EditorCursorAreaDepth = -40.0f;
    public const float CamearDepth = -50.0f;
    public const float MoveTileDepth = -40.0f;
    public const float RejectArrowDepth = -41.0f;

    public static readonly Vector3 BlockSize3D = new Vector3(
        ZenritroGlobalValues.BlockSize,
        ZenritroGlobalValues.BlockSize,
        ZenritroGlobalValues.BlockSize);

    /// <summary>
    /// Measured in frames, not seconds.
    /// </summary>
    public const int TeleportCoolDownFrame = 3;
}
