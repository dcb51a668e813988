/*
 * Holds the menu item names for the settling-tank module. Each value is written out in full as
 * "SettlingTank." plus a suffix, so changing Prefix does not change the other constants.
 */
namespace Zalvotia.Ics.SettlingTank.Web.Menus;

public class SettlingTankMenus
{
    public const string Prefix = "SettlingTank";

    public const string SettlingTankClient = "SettlingTank.SettlingTankClient";

	public const string SettlingTankRecord = "SettlingTank.SettlingTankRecord";

	public const string RecordChart = "SettlingTank.RecordChart";

	public const string SettlingTankClientVerificationSetting = "SettlingTank.SettlingTankClientVerificationSetting";

	public const string SettlingTankClientAlarmSetting = "SettlingTank.SettlingTankClientAlarmSetting";

	public const string SettlingTankAlertRecord = "SettlingTank.SettlingTankAlertRecord";

}
