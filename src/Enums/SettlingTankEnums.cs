/*
 * Members take default values counting from zero; for example, Span is 1 and Enabled is 1.
 */
namespace Zalvotia.Ics.SettlingTank.Enums;

public enum SettlingTankDataType
{
    DO,
    PH,
    WQ
}

public enum SettlingTankVerificationType
{
    Zero,
    Span
}

public enum SettlingTankVerificationSettingState
{
    Disabled,
    Enabled
}
