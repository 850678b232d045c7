namespace GameDataEditor
{
    /// <summary>
    /// Keys of the item type records; ToString() gives the record key.
    /// </summary>
    public enum GDEItemTypeDataKeys
    {
        Vehicle,
        CashPack,
        RemoveAd
    }
}
