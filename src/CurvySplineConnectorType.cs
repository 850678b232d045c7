/// <summary>
/// Names which end of one spline joins which end of the other.
/// </summary>
public enum CurvySplineConnectorType
{
    LastConnectFirst, 
    FirstConnectFirst,
    LastConnectLast
}
