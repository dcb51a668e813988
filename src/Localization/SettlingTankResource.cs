/*
 * An empty class, usable only as a type argument or marker.
 */
namespace Zalvotia.Ics.SettlingTank.Localization;

public class SettlingTankResource
{
}
