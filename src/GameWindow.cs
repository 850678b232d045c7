/// <summary>
/// None is 0, the default. Add new windows at the end so stored numbers stay valid.
/// </summary>
[System.Serializable]
public enum GameWindow
{
    None,
    Shop,
    Help,
    LevelSelect,
    DailyBonus,
    Setting,
}
