using UnityEngine;

/// <summary>
/// Chooses whether the camera lerps all three axes or only x.
/// </summary>
public enum CameraMotionType
{
    /// <summary>
    /// Lerp 3 axles (x,y,z)
    /// </summary>
    Axle3LerpMode,
    /// <summary>
    /// Lerp 1 axle (x)
    /// </summary>
    AxleSingleLerpMode
}
