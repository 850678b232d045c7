namespace GameDataEditor
{
    // One interface per field name shared by the data classes.
    public interface IGDEPropertyTypeName { string TypeName { get; set; } }
    public interface IGDEPropertyIcon { string icon { get; set; } }
    public interface IGDEPropertyIsunlcok { bool isunlcok { get; set; } }
    public interface IGDEPropertyMoney { int money { get; set; } }
    public interface IGDEPropertyPaintcolor { UnityEngine.Color paintcolor { get; set; } }
    public interface IGDEPropertyResouce { string resouce { get; set; } }
}
