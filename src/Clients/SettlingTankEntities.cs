/*
 * Stored rows for tanks, their alarm thresholds and their verification windows; EF Core saves the
 * enums as integers by default.
 */
using System;
using Zalvotia.Ics.SettlingTank.Enums;

namespace Zalvotia.Ics.SettlingTank.Clients;

/// <summary>
/// Holds one set of readings per tank, each of them nullable, with a single RecordTime for the
/// whole set.
/// </summary>
public class SettlingTankClient
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string DeviceNo { get; set; }
    public double? ValueDO { get; set; }
    public double? TemperatureDO { get; set; }
    public double? ValuePH { get; set; }
    public double? TemperaturePH { get; set; }
    public double? ValueWQ { get; set; }
    public DateTime? RecordTime { get; set; }
}

public class SettlingTankClientAlarmSetting
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public double MinValueDO { get; set; }
    public double MaxValueDO { get; set; }
    public double MinTemperatureDO { get; set; }
    public double MaxTemperatureDO { get; set; }
    public double MinValuePH { get; set; }
    public double MaxValuePH { get; set; }
    public double MinTemperaturePH { get; set; }
    public double MaxTemperaturePH { get; set; }
    public double MinValueWQ { get; set; }
    public double MaxValueWQ { get; set; }
    public int AlarmIntervalTime { get; set; }
    public Guid? MessageGroupId { get; set; }
    public string Remark { get; set; }
}

/// <summary>
/// ClientId is a bare SettlingTankClient Id with no navigation property, so the verification
/// service loads the tank in a separate query.
/// </summary>
public class SettlingTankClientVerificationSetting
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    public SettlingTankDataType DataType { get; set; }
    public SettlingTankVerificationType VerificationType { get; set; }
    /// <summary>
    /// The create/update DTO has no State, so service updates never change this value.
    /// </summary>
    public SettlingTankVerificationSettingState State { get; set; }
    public DateTime StartTime { get; set; }
    public DateTime EndTime { get; set; }
}
