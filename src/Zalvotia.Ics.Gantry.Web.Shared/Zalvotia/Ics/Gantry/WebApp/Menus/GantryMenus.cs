/*
 * Constant menu item names for the Gantry UI, each built by appending a dot and a suffix to
 * Prefix, so every name starts with "Gantry.".
 */
namespace Zalvotia.Ics.Gantry.Web.Menus;

public class GantryMenus
{
    /// <summary>
    /// Every constant below is a compile-time concatenation with Prefix, so changing it renames
    /// them all.
    /// </summary>
    public const string Prefix = "Gantry";

    public const string Home = Prefix + ".Home";
    public const string RealTime = Prefix + ".RealTime";
    public const string History = Prefix + ".History";
    public const string Alert = Prefix + ".Alert";

    //Records
    public const string ViolationRecord = Prefix + ".ViolationRecord";
    public const string FaceRecord = Prefix + ".FaceRecord";
    public const string GantryRecord = Prefix + ".GantryRecord";
    public const string GantryCurrentRecord = Prefix + ".GantryCurrentRecord";
    public const string GantryClient = Prefix + ".GantryClient";

    //New
    public const string GantryFaceRecord = Prefix + ".GantryFaceRecord";
    public const string GantryAlarmRecord = Prefix + ".GantryAlarmRecord";
    public const string GantryClientWindproofNode = Prefix + ".GantryClientWindproofNode";
    public const string GantryClientRailClampNode = Prefix + ".GantryClientRailClampNode";
    public const string GantryWindproofRecord = Prefix + ".GantryWindproofRecord";
    public const string GantryRailClampRecord = Prefix + ".GantryRailClampRecord";

    //Setting
    public const string ClientSetting = Prefix + ".ClientSetting";
}
