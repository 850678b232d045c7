/// <summary>
/// Unity stores enum fields by number, so reordering values changes saved fields.
/// </summary>
[System.Serializable]
public enum EditorMode
{
    Only,
    Both,
    Details
}
