using System;

/// <summary>
/// Marked Obsolete, so any use raises a compiler warning.
/// </summary>
[Obsolete]
public enum CurvyInitialUpDefinition
{
    ControlPoint,
    MinAxis,
}
