namespace milaTor.Widget
{
    // Panels listed in Resources/WidgetDatabase.json.
    public enum WidgetName
    {
        DailyPanel,
        ShopPanle
    }
}
