/// <summary>
/// Normal is 0, the default for unset fields.
/// </summary>
public enum GameMode
{
    Normal,
    Treasure_hunt
}
