/*
 * Lists the string keys of game data records as public static fields, one per record, grouped by a
 * prefix naming the group. Each value is the field name with the group prefix and the first
 * underscore removed: Item_car1_Paint1 holds car1_Paint1, and UnLockItem_carUnlock5_FirstPurchase
 * holds carUnlock5_FirstPurchase. Nothing in the class reads or changes these values. Callers read
 * them through the class name, for example GDEItemKeys.Car_car1. They can pass them as the key of
 * a record such as GDEItemData, whose saved values then go under the key, an underscore and a
 * field name.
 */
namespace GameDataEditor
{
    /// <summary>
    /// The class holds no instance state. Every key is a static field, not a const or readonly
    /// field, so all code shares one copy and reads the value from the field at run time; an
    /// assignment anywhere would change what every later reader gets.
    /// </summary>
    public class GDEItemKeys
    {
        /// <summary>
        /// Creates an empty instance. No field depends on it, since all of them are static and set
        /// by their initializers.
        /// </summary>
        public GDEItemKeys() {}
           
        /// <summary>
        /// Forty level keys, level1 to level40, with the same number in field name and value. The
        /// values have no separator after the number, so level1 is a leading substring of level10
        /// through level19. Code that matched these keys by prefix instead of equality would
        /// therefore catch eleven of them.
        /// </summary>
        public static string LevelData_level1 = "level1";
        public static string LevelData_level2 = "level2";
        public static string LevelData_level3 = "level3";
        public static string LevelData_level4 = "level4";
        public static string LevelData_level5 = "level5";
        public static string LevelData_level6 = "level6";
        public static string LevelData_level7 = "level7";
        public static string LevelData_level8 = "level8";
        public static string LevelData_level9 = "level9";
        public static string LevelData_level10 = "level10";
        public static string LevelData_level11 = "level11";
        public static string LevelData_level12 = "level12";
        public static string LevelData_level13 = "level13";
        public static string LevelData_level14 = "level14";
        public static string LevelData_level15 = "level15";
        public static string LevelData_level16 = "level16";
        public static string LevelData_level17 = "level17";
        public static string LevelData_level18 = "level18";
        public static string LevelData_level19 = "level19";
        public static string LevelData_level20 = "level20";
        public static string LevelData_level21 = "level21";
        public static string LevelData_level22 = "level22";
        public static string LevelData_level23 = "level23";
        public static string LevelData_level24 = "level24";
        public static string LevelData_level25 = "level25";
        public static string LevelData_level26 = "level26";
        public static string LevelData_level27 = "level27";
        public static string LevelData_level28 = "level28";
        public static string LevelData_level29 = "level29";
        public static string LevelData_level30 = "level30";
        public static string LevelData_level31 = "level31";
        public static string LevelData_level32 = "level32";
        public static string LevelData_level33 = "level33";
        public static string LevelData_level34 = "level34";
        public static string LevelData_level35 = "level35";
        public static string LevelData_level36 = "level36";
        public static string LevelData_level37 = "level37";
        public static string LevelData_level38 = "level38";
        public static string LevelData_level39 = "level39";
        public static string LevelData_level40 = "level40";
           
        /// <summary>
        /// Eight car keys, car1 to car8. Each value is also the leading part of that car's item
        /// keys below, followed by one underscore and a part name with its number; car3, for
        /// example, begins car3_Paint1 through car3_Skin6.
        /// </summary>
        public static string Car_car1 = "car1";
        public static string Car_car2 = "car2";
        public static string Car_car3 = "car3";
        public static string Car_car4 = "car4";
        public static string Car_car5 = "car5";
        public static string Car_car6 = "car6";
        public static string Car_car7 = "car7";
        public static string Car_car8 = "car8";
           
        /// <summary>
        /// Across the whole Item group, each of the eight cars has Paint1 to Paint10, Borad1 to
        /// Borad5, Wheel1 to Wheel5 and Skin1 to Skin6. That makes twenty-six keys per car and 208
        /// in all. The fields are not in per-car order: this first block runs car by car through
        /// Paint1-5, Borad1-5 and Wheel1-5, and later blocks add Skin1-5, then Skin6, then
        /// Paint6-10.
        /// </summary>
        public static string Item_car1_Paint1 = "car1_Paint1";
        public static string Item_car1_Paint2 = "car1_Paint2";
        public static string Item_car1_Paint3 = "car1_Paint3";
        public static string Item_car1_Paint4 = "car1_Paint4";
        public static string Item_car1_Paint5 = "car1_Paint5";
        /// <summary>
        /// The Borad part name is spelled the same in field name and value, so the value for this
        /// field is car1_Borad1.
        /// </summary>
        public static string Item_car1_Borad1 = "car1_Borad1";
        public static string Item_car1_Borad2 = "car1_Borad2";
        public static string Item_car1_Borad3 = "car1_Borad3";
        public static string Item_car1_Borad4 = "car1_Borad4";
        public static string Item_car1_Borad5 = "car1_Borad5";
        /// <summary>
        /// Traced through GDEItemData's key rule, a record keyed car1_Wheel1 would save its unlock
        /// flag under car1_Wheel1_isunlcok and its money under car1_Wheel1_money.
        /// </summary>
        public static string Item_car1_Wheel1 = "car1_Wheel1";
        public static string Item_car1_Wheel2 = "car1_Wheel2";
        public static string Item_car1_Wheel3 = "car1_Wheel3";
        public static string Item_car1_Wheel4 = "car1_Wheel4";
        public static string Item_car1_Wheel5 = "car1_Wheel5";
        /// <summary>
        /// The car2 block repeats car1's fifteen parts in the same order: five Paint, five Borad,
        /// five Wheel. Every later block from car3 to car8 follows the same layout, so this first
        /// section holds 120 fields.
        /// </summary>
        public static string Item_car2_Paint1 = "car2_Paint1";
        public static string Item_car2_Paint2 = "car2_Paint2";
        public static string Item_car2_Paint3 = "car2_Paint3";
        public static string Item_car2_Paint4 = "car2_Paint4";
        public static string Item_car2_Paint5 = "car2_Paint5";
        public static string Item_car2_Borad1 = "car2_Borad1";
        public static string Item_car2_Borad2 = "car2_Borad2";
        public static string Item_car2_Borad3 = "car2_Borad3";
        public static string Item_car2_Borad4 = "car2_Borad4";
        public static string Item_car2_Borad5 = "car2_Borad5";
        public static string Item_car2_Wheel1 = "car2_Wheel1";
        public static string Item_car2_Wheel2 = "car2_Wheel2";
        public static string Item_car2_Wheel3 = "car2_Wheel3";
        public static string Item_car2_Wheel4 = "car2_Wheel4";
        public static string Item_car2_Wheel5 = "car2_Wheel5";
        public static string Item_car3_Paint1 = "car3_Paint1";
        public static string Item_car3_Paint2 = "car3_Paint2";
        public static string Item_car3_Paint3 = "car3_Paint3";
        public static string Item_car3_Paint4 = "car3_Paint4";
        public static string Item_car3_Paint5 = "car3_Paint5";
        public static string Item_car3_Borad1 = "car3_Borad1";
        public static string Item_car3_Borad2 = "car3_Borad2";
        public static string Item_car3_Borad3 = "car3_Borad3";
        public static string Item_car3_Borad4 = "car3_Borad4";
        public static string Item_car3_Borad5 = "car3_Borad5";
        public static string Item_car3_Wheel1 = "car3_Wheel1";
        public static string Item_car3_Wheel2 = "car3_Wheel2";
        public static string Item_car3_Wheel3 = "car3_Wheel3";
        public static string Item_car3_Wheel4 = "car3_Wheel4";
        public static string Item_car3_Wheel5 = "car3_Wheel5";
        public static string Item_car4_Paint1 = "car4_Paint1";
        public static string Item_car4_Paint2 = "car4_Paint2";
        public static string Item_car4_Paint3 = "car4_Paint3";
        public static string Item_car4_Paint4 = "car4_Paint4";
        public static string Item_car4_Paint5 = "car4_Paint5";
        public static string Item_car4_Borad1 = "car4_Borad1";
        public static string Item_car4_Borad2 = "car4_Borad2";
        public static string Item_car4_Borad3 = "car4_Borad3";
        public static string Item_car4_Borad4 = "car4_Borad4";
        public static string Item_car4_Borad5 = "car4_Borad5";
        public static string Item_car4_Wheel1 = "car4_Wheel1";
        public static string Item_car4_Wheel2 = "car4_Wheel2";
        public static string Item_car4_Wheel3 = "car4_Wheel3";
        public static string Item_car4_Wheel4 = "car4_Wheel4";
        public static string Item_car4_Wheel5 = "car4_Wheel5";
        public static string Item_car5_Paint1 = "car5_Paint1";
        public static string Item_car5_Paint2 = "car5_Paint2";
        public static string Item_car5_Paint3 = "car5_Paint3";
        public static string Item_car5_Paint4 = "car5_Paint4";
        public static string Item_car5_Paint5 = "car5_Paint5";
        public static string Item_car5_Borad1 = "car5_Borad1";
        public static string Item_car5_Borad2 = "car5_Borad2";
        public static string Item_car5_Borad3 = "car5_Borad3";
        public static string Item_car5_Borad4 = "car5_Borad4";
        public static string Item_car5_Borad5 = "car5_Borad5";
        public static string Item_car5_Wheel1 = "car5_Wheel1";
        public static string Item_car5_Wheel2 = "car5_Wheel2";
        public static string Item_car5_Wheel3 = "car5_Wheel3";
        public static string Item_car5_Wheel4 = "car5_Wheel4";
        public static string Item_car5_Wheel5 = "car5_Wheel5";
        public static string Item_car6_Paint1 = "car6_Paint1";
        public static string Item_car6_Paint2 = "car6_Paint2";
        public static string Item_car6_Paint3 = "car6_Paint3";
        public static string Item_car6_Paint4 = "car6_Paint4";
        public static string Item_car6_Paint5 = "car6_Paint5";
        public static string Item_car6_Borad1 = "car6_Borad1";
        public static string Item_car6_Borad2 = "car6_Borad2";
        public static string Item_car6_Borad3 = "car6_Borad3";
        public static string Item_car6_Borad4 = "car6_Borad4";
        public static string Item_car6_Borad5 = "car6_Borad5";
        public static string Item_car6_Wheel1 = "car6_Wheel1";
        public static string Item_car6_Wheel2 = "car6_Wheel2";
        public static string Item_car6_Wheel3 = "car6_Wheel3";
        public static string Item_car6_Wheel4 = "car6_Wheel4";
        public static string Item_car6_Wheel5 = "car6_Wheel5";
        public static string Item_car7_Paint1 = "car7_Paint1";
        public static string Item_car7_Paint2 = "car7_Paint2";
        public static string Item_car7_Paint3 = "car7_Paint3";
        public static string Item_car7_Paint4 = "car7_Paint4";
        public static string Item_car7_Paint5 = "car7_Paint5";
        public static string Item_car7_Borad1 = "car7_Borad1";
        public static string Item_car7_Borad2 = "car7_Borad2";
        public static string Item_car7_Borad3 = "car7_Borad3";
        public static string Item_car7_Borad4 = "car7_Borad4";
        public static string Item_car7_Borad5 = "car7_Borad5";
        public static string Item_car7_Wheel1 = "car7_Wheel1";
        public static string Item_car7_Wheel2 = "car7_Wheel2";
        public static string Item_car7_Wheel3 = "car7_Wheel3";
        public static string Item_car7_Wheel4 = "car7_Wheel4";
        public static string Item_car7_Wheel5 = "car7_Wheel5";
        public static string Item_car8_Paint1 = "car8_Paint1";
        public static string Item_car8_Paint2 = "car8_Paint2";
        public static string Item_car8_Paint3 = "car8_Paint3";
        public static string Item_car8_Paint4 = "car8_Paint4";
        public static string Item_car8_Paint5 = "car8_Paint5";
        public static string Item_car8_Borad1 = "car8_Borad1";
        public static string Item_car8_Borad2 = "car8_Borad2";
        public static string Item_car8_Borad3 = "car8_Borad3";
        public static string Item_car8_Borad4 = "car8_Borad4";
        public static string Item_car8_Borad5 = "car8_Borad5";
        public static string Item_car8_Wheel1 = "car8_Wheel1";
        public static string Item_car8_Wheel2 = "car8_Wheel2";
        public static string Item_car8_Wheel3 = "car8_Wheel3";
        public static string Item_car8_Wheel4 = "car8_Wheel4";
        public static string Item_car8_Wheel5 = "car8_Wheel5";
        /// <summary>
        /// Skin1 to Skin5 run car by car in blocks of five, forty fields in all for car1 to car8.
        /// </summary>
        public static string Item_car1_Skin1 = "car1_Skin1";
        public static string Item_car1_Skin2 = "car1_Skin2";
        public static string Item_car1_Skin3 = "car1_Skin3";
        public static string Item_car1_Skin4 = "car1_Skin4";
        public static string Item_car1_Skin5 = "car1_Skin5";
        public static string Item_car2_Skin1 = "car2_Skin1";
        public static string Item_car2_Skin2 = "car2_Skin2";
        public static string Item_car2_Skin3 = "car2_Skin3";
        public static string Item_car2_Skin4 = "car2_Skin4";
        public static string Item_car2_Skin5 = "car2_Skin5";
        public static string Item_car3_Skin1 = "car3_Skin1";
        public static string Item_car3_Skin2 = "car3_Skin2";
        public static string Item_car3_Skin3 = "car3_Skin3";
        public static string Item_car3_Skin4 = "car3_Skin4";
        public static string Item_car3_Skin5 = "car3_Skin5";
        public static string Item_car4_Skin1 = "car4_Skin1";
        public static string Item_car4_Skin2 = "car4_Skin2";
        public static string Item_car4_Skin3 = "car4_Skin3";
        public static string Item_car4_Skin4 = "car4_Skin4";
        public static string Item_car4_Skin5 = "car4_Skin5";
        public static string Item_car5_Skin1 = "car5_Skin1";
        public static string Item_car5_Skin2 = "car5_Skin2";
        public static string Item_car5_Skin3 = "car5_Skin3";
        public static string Item_car5_Skin4 = "car5_Skin4";
        public static string Item_car5_Skin5 = "car5_Skin5";
        public static string Item_car6_Skin1 = "car6_Skin1";
        public static string Item_car6_Skin2 = "car6_Skin2";
        public static string Item_car6_Skin3 = "car6_Skin3";
        public static string Item_car6_Skin4 = "car6_Skin4";
        public static string Item_car6_Skin5 = "car6_Skin5";
        public static string Item_car7_Skin1 = "car7_Skin1";
        public static string Item_car7_Skin2 = "car7_Skin2";
        public static string Item_car7_Skin3 = "car7_Skin3";
        public static string Item_car7_Skin4 = "car7_Skin4";
        public static string Item_car7_Skin5 = "car7_Skin5";
        public static string Item_car8_Skin1 = "car8_Skin1";
        public static string Item_car8_Skin2 = "car8_Skin2";
        public static string Item_car8_Skin3 = "car8_Skin3";
        public static string Item_car8_Skin4 = "car8_Skin4";
        public static string Item_car8_Skin5 = "car8_Skin5";
        /// <summary>
        /// Skin6 is listed once per car in a single run of eight fields, not inside each car's skin
        /// block. A car's six skin keys therefore sit in two separate places in the class.
        /// </summary>
        public static string Item_car1_Skin6 = "car1_Skin6";
        public static string Item_car2_Skin6 = "car2_Skin6";
        public static string Item_car3_Skin6 = "car3_Skin6";
        public static string Item_car4_Skin6 = "car4_Skin6";
        public static string Item_car5_Skin6 = "car5_Skin6";
        public static string Item_car6_Skin6 = "car6_Skin6";
        public static string Item_car7_Skin6 = "car7_Skin6";
        public static string Item_car8_Skin6 = "car8_Skin6";
        /// <summary>
        /// Paint6 to Paint10 continue the numbering of the first five paint keys, giving each car
        /// ten paint keys split across two places in the class. Paint10 has two digits, so
        /// car1_Paint1 is a leading substring of car1_Paint10.
        /// </summary>
        public static string Item_car1_Paint6 = "car1_Paint6";
        public static string Item_car1_Paint7 = "car1_Paint7";
        public static string Item_car1_Paint8 = "car1_Paint8";
        public static string Item_car1_Paint9 = "car1_Paint9";
        public static string Item_car1_Paint10 = "car1_Paint10";
        public static string Item_car2_Paint6 = "car2_Paint6";
        public static string Item_car2_Paint7 = "car2_Paint7";
        public static string Item_car2_Paint8 = "car2_Paint8";
        public static string Item_car2_Paint9 = "car2_Paint9";
        public static string Item_car2_Paint10 = "car2_Paint10";
        public static string Item_car3_Paint6 = "car3_Paint6";
        public static string Item_car3_Paint7 = "car3_Paint7";
        public static string Item_car3_Paint8 = "car3_Paint8";
        public static string Item_car3_Paint9 = "car3_Paint9";
        public static string Item_car3_Paint10 = "car3_Paint10";
        public static string Item_car4_Paint6 = "car4_Paint6";
        public static string Item_car4_Paint7 = "car4_Paint7";
        public static string Item_car4_Paint8 = "car4_Paint8";
        public static string Item_car4_Paint9 = "car4_Paint9";
        public static string Item_car4_Paint10 = "car4_Paint10";
        public static string Item_car5_Paint6 = "car5_Paint6";
        public static string Item_car5_Paint7 = "car5_Paint7";
        public static string Item_car5_Paint8 = "car5_Paint8";
        public static string Item_car5_Paint9 = "car5_Paint9";
        public static string Item_car5_Paint10 = "car5_Paint10";
        public static string Item_car6_Paint6 = "car6_Paint6";
        public static string Item_car6_Paint7 = "car6_Paint7";
        public static string Item_car6_Paint8 = "car6_Paint8";
        public static string Item_car6_Paint9 = "car6_Paint9";
        public static string Item_car6_Paint10 = "car6_Paint10";
        public static string Item_car7_Paint6 = "car7_Paint6";
        public static string Item_car7_Paint7 = "car7_Paint7";
        public static string Item_car7_Paint8 = "car7_Paint8";
        public static string Item_car7_Paint9 = "car7_Paint9";
        public static string Item_car7_Paint10 = "car7_Paint10";
        public static string Item_car8_Paint6 = "car8_Paint6";
        public static string Item_car8_Paint7 = "car8_Paint7";
        public static string Item_car8_Paint8 = "car8_Paint8";
        public static string Item_car8_Paint9 = "car8_Paint9";
        public static string Item_car8_Paint10 = "car8_Paint10";
           
        /// <summary>
        /// A single user record whose field name repeats the group word; its value is UserData.
        /// Under the same key rule that GDEItemData uses, a field named money in a record with this
        /// key would be saved as UserData_money.
        /// </summary>
        public static string UserData_UserData = "UserData";
           
        /// <summary>
        /// This group holds exactly two scene keys, scene1 and scene3.
        /// </summary>
        public static string SceneData_scene1 = "scene1";
        public static string SceneData_scene3 = "scene3";
           
        /// <summary>
        /// Ten unlock type values. The first three, Coin, Dollar and WatchAd, are single ways, and
        /// the next three pair them with And in three combinations. Gift, Tip, Lottery and
        /// SpecialOffer follow. Each value matches the field name after the prefix, so an equality
        /// check against UnlockType_CoinAndDollar compares against the string CoinAndDollar.
        /// </summary>
        public static string UnlockType_Coin = "Coin";
        public static string UnlockType_Dollar = "Dollar";
        public static string UnlockType_WatchAd = "WatchAd";
        public static string UnlockType_CoinAndDollar = "CoinAndDollar";
        public static string UnlockType_CoinAndWatchAd = "CoinAndWatchAd";
        public static string UnlockType_WatchAdAndDollar = "WatchAdAndDollar";
        public static string UnlockType_Gift = "Gift";
        public static string UnlockType_Tip = "Tip";
        public static string UnlockType_Lottery = "Lottery";
        public static string UnlockType_SpecialOffer = "SpecialOffer";
           
        /// <summary>
        /// Ten item type values. If one is used as the key of a GDEItemTypeData record, its
        /// TypeName is saved under that key plus _TypeName; for example, Vehicle gives
        /// Vehicle_TypeName.
        /// </summary>
        public static string ItemType_Vehicle = "Vehicle";
        public static string ItemType_Wheel = "Wheel";
        public static string ItemType_Board = "Board";
        public static string ItemType_Paint = "Paint";
        public static string ItemType_Scene = "Scene";
        public static string ItemType_CashPack = "CashPack";
        public static string ItemType_GameMode = "GameMode";
        public static string ItemType_LotteryChance = "LotteryChance";
        public static string ItemType_RemoveAd = "RemoveAd";
        public static string ItemType_LotteryEmpty = "LotteryEmpty";
           
        /// <summary>
        /// Five cash pack unlock keys, each followed by a companion that appends _FirstPurchase,
        /// giving ten fields in alternating order.
        /// </summary>
        public static string UnLockItem_cashPackUnlock1 = "cashPackUnlock1";
        public static string UnLockItem_cashPackUnlock1_FirstPurchase = "cashPackUnlock1_FirstPurchase";
        public static string UnLockItem_cashPackUnlock2 = "cashPackUnlock2";
        public static string UnLockItem_cashPackUnlock2_FirstPurchase = "cashPackUnlock2_FirstPurchase";
        public static string UnLockItem_cashPackUnlock3 = "cashPackUnlock3";
        public static string UnLockItem_cashPackUnlock3_FirstPurchase = "cashPackUnlock3_FirstPurchase";
        public static string UnLockItem_cashPackUnlock4 = "cashPackUnlock4";
        public static string UnLockItem_cashPackUnlock4_FirstPurchase = "cashPackUnlock4_FirstPurchase";
        public static string UnLockItem_cashPackUnlock5 = "cashPackUnlock5";
        public static string UnLockItem_cashPackUnlock5_FirstPurchase = "cashPackUnlock5_FirstPurchase";
        /// <summary>
        /// carUnlock1 to carUnlock8 cover the eight cars, but only carUnlock5 to carUnlock8 have a
        /// _FirstPurchase companion. Code that builds a companion key by appending _FirstPurchase
        /// finds a listed field for those four and for none of carUnlock1 to carUnlock4.
        /// </summary>
        public static string UnLockItem_carUnlock1 = "carUnlock1";
        public static string UnLockItem_carUnlock2 = "carUnlock2";
        public static string UnLockItem_carUnlock3 = "carUnlock3";
        public static string UnLockItem_carUnlock4 = "carUnlock4";
        public static string UnLockItem_carUnlock5 = "carUnlock5";
        public static string UnLockItem_carUnlock5_FirstPurchase = "carUnlock5_FirstPurchase";
        public static string UnLockItem_carUnlock6 = "carUnlock6";
        public static string UnLockItem_carUnlock6_FirstPurchase = "carUnlock6_FirstPurchase";
        public static string UnLockItem_carUnlock7 = "carUnlock7";
        public static string UnLockItem_carUnlock7_FirstPurchase = "carUnlock7_FirstPurchase";
        public static string UnLockItem_carUnlock8 = "carUnlock8";
        public static string UnLockItem_carUnlock8_FirstPurchase = "carUnlock8_FirstPurchase";
        /// <summary>
        /// One lottery chance unlock key, then eleven coin reward keys numbered 1 to 11. Because
        /// LotteryRewardCoin1 is a leading substring of LotteryRewardCoin10 and
        /// LotteryRewardCoin11, these must be matched whole.
        /// </summary>
        public static string UnLockItem_LotteryChanceUnlock = "LotteryChanceUnlock";
        public static string UnLockItem_LotteryRewardCoin1 = "LotteryRewardCoin1";
        public static string UnLockItem_LotteryRewardCoin2 = "LotteryRewardCoin2";
        public static string UnLockItem_LotteryRewardCoin3 = "LotteryRewardCoin3";
        public static string UnLockItem_LotteryRewardCoin4 = "LotteryRewardCoin4";
        public static string UnLockItem_LotteryRewardCoin5 = "LotteryRewardCoin5";
        public static string UnLockItem_LotteryRewardCoin6 = "LotteryRewardCoin6";
        public static string UnLockItem_LotteryRewardCoin7 = "LotteryRewardCoin7";
        public static string UnLockItem_LotteryRewardCoin8 = "LotteryRewardCoin8";
        public static string UnLockItem_LotteryRewardCoin9 = "LotteryRewardCoin9";
        public static string UnLockItem_LotteryRewardCoin10 = "LotteryRewardCoin10";
        public static string UnLockItem_LotteryRewardCoin11 = "LotteryRewardCoin11";
        /// <summary>
        /// The removead key and its _FirstPurchase companion follow the same pairing as the cash
        /// pack keys above.
        /// </summary>
        public static string UnLockItem_removead = "removead";
        public static string UnLockItem_removead_FirstPurchase = "removead_FirstPurchase";
        public static string UnLockItem_IgnoreNullUnlockItem = "IgnoreNullUnlockItem";
        /// <summary>
        /// specialOfferItem1 stands alone, followed by sixteen specialOfferUnlockItem keys numbered
        /// 1 to 16. The two stems differ, so a search for the specialOfferUnlockItem stem does not
        /// match specialOfferItem1.
        /// </summary>
        public static string UnLockItem_specialOfferItem1 = "specialOfferItem1";
        public static string UnLockItem_specialOfferUnlockItem1 = "specialOfferUnlockItem1";
        public static string UnLockItem_specialOfferUnlockItem2 = "specialOfferUnlockItem2";
        public static string UnLockItem_specialOfferUnlockItem3 = "specialOfferUnlockItem3";
        public static string UnLockItem_specialOfferUnlockItem4 = "specialOfferUnlockItem4";
        public static string UnLockItem_specialOfferUnlockItem5 = "specialOfferUnlockItem5";
        public static string UnLockItem_specialOfferUnlockItem6 = "specialOfferUnlockItem6";
        public static string UnLockItem_specialOfferUnlockItem7 = "specialOfferUnlockItem7";
        public static string UnLockItem_specialOfferUnlockItem8 = "specialOfferUnlockItem8";
        public static string UnLockItem_specialOfferUnlockItem9 = "specialOfferUnlockItem9";
        public static string UnLockItem_specialOfferUnlockItem10 = "specialOfferUnlockItem10";
        public static string UnLockItem_specialOfferUnlockItem11 = "specialOfferUnlockItem11";
        public static string UnLockItem_specialOfferUnlockItem12 = "specialOfferUnlockItem12";
        public static string UnLockItem_specialOfferUnlockItem13 = "specialOfferUnlockItem13";
        public static string UnLockItem_specialOfferUnlockItem14 = "specialOfferUnlockItem14";
        public static string UnLockItem_specialOfferUnlockItem15 = "specialOfferUnlockItem15";
        public static string UnLockItem_specialOfferUnlockItem16 = "specialOfferUnlockItem16";
           
        /// <summary>
        /// Five shop keys, pack1 to pack5, each value matching the field name after the Shop
        /// prefix.
        /// </summary>
        public static string Shop_pack1 = "pack1";
        public static string Shop_pack2 = "pack2";
        public static string Shop_pack3 = "pack3";
        public static string Shop_pack4 = "pack4";
        public static string Shop_pack5 = "pack5";
           
        /// <summary>
        /// Eighteen lottery keys, Lottery1 to Lottery18. The value keeps the capital L and repeats
        /// the group word, so Lottery_Lottery7 holds Lottery7.
        /// </summary>
        public static string Lottery_Lottery1 = "Lottery1";
        public static string Lottery_Lottery2 = "Lottery2";
        public static string Lottery_Lottery3 = "Lottery3";
        public static string Lottery_Lottery4 = "Lottery4";
        public static string Lottery_Lottery5 = "Lottery5";
        public static string Lottery_Lottery6 = "Lottery6";
        public static string Lottery_Lottery7 = "Lottery7";
        public static string Lottery_Lottery8 = "Lottery8";
        public static string Lottery_Lottery9 = "Lottery9";
        public static string Lottery_Lottery10 = "Lottery10";
        public static string Lottery_Lottery11 = "Lottery11";
        public static string Lottery_Lottery12 = "Lottery12";
        public static string Lottery_Lottery13 = "Lottery13";
        public static string Lottery_Lottery14 = "Lottery14";
        public static string Lottery_Lottery15 = "Lottery15";
        public static string Lottery_Lottery16 = "Lottery16";
        public static string Lottery_Lottery17 = "Lottery17";
        public static string Lottery_Lottery18 = "Lottery18";
           
        /// <summary>
        /// Nine special offer keys, offer1 to offer9. These are nine values while the
        /// specialOfferUnlockItem keys above number sixteen, so the numbering alone pairs them only
        /// up to offer9.
        /// </summary>
        public static string SpecialOffer_offer1 = "offer1";
        public static string SpecialOffer_offer2 = "offer2";
        public static string SpecialOffer_offer3 = "offer3";
        public static string SpecialOffer_offer4 = "offer4";
        public static string SpecialOffer_offer5 = "offer5";
        public static string SpecialOffer_offer6 = "offer6";
        public static string SpecialOffer_offer7 = "offer7";
        public static string SpecialOffer_offer8 = "offer8";
        public static string SpecialOffer_offer9 = "offer9";
    }
}
