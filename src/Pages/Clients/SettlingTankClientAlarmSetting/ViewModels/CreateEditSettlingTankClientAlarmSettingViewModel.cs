/*
 * Form model shared by the create and edit alarm-setting modals. Min and max pairs set bounds for
 * the DO, PH and WQ readings, plus DO and PH temperatures. Only Name is required. Fields marked
 * HiddenInput are written into the form as hidden values, so a POST returns whatever GET put
 * there: on create these are 0 or null, on edit the stored values. The fields the user can edit
 * are MaxValueDO, the PH value bounds, MaxValueWQ, AlarmIntervalTime and Remark.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
namespace Zalvotia.Ics.SettlingTank.Web.Pages.Clients.SettlingTankClientAlarmSetting.ViewModels;

public class CreateEditSettlingTankClientAlarmSettingViewModel
{
	[Required]
	[Display(Name = "SettlingTankClientAlarmSettingName")]
	public string Name { get; set; }

	[HiddenInput]
	[Display(Name = "SettlingTankClientAlarmSettingMinValueDO")]
	public double MinValueDO { get; set; }

	[Display(Name = "SettlingTankClientAlarmSettingMaxValueDO")]
	public double MaxValueDO { get; set; }

	[HiddenInput]
	[Display(Name = "SettlingTankClientAlarmSettingMinTemperatureDO")]
	public double MinTemperatureDO { get; set; }

	[HiddenInput]
	[Display(Name = "SettlingTankClientAlarmSettingMaxTemperatureDO")]
	public double MaxTemperatureDO { get; set; }

	[Display(Name = "SettlingTankClientAlarmSettingMinValuePH")]
	public double MinValuePH { get; set; }

	[Display(Name = "SettlingTankClientAlarmSettingMaxValuePH")]
	public double MaxValuePH { get; set; }

	[HiddenInput]
	[Display(Name = "SettlingTankClientAlarmSettingMinTemperaturePH")]
	public double MinTemperaturePH { get; set; }

	[HiddenInput]
	[Display(Name = "SettlingTankClientAlarmSettingMaxTemperaturePH")]
	public double MaxTemperaturePH { get; set; }

	[HiddenInput]
	[Display(Name = "SettlingTankClientAlarmSettingMinValueWQ")]
	public double MinValueWQ { get; set; }

	[Display(Name = "SettlingTankClientAlarmSettingMaxValueWQ")]
	public double MaxValueWQ { get; set; }

	/// <summary>
	/// An integer whose unit is not stated in this model.
	/// </summary>
	[Display(Name = "SettlingTankClientAlarmSettingAlarmIntervalTime")]
	public int AlarmIntervalTime { get; set; }

	/// <summary>
	/// Nullable, so an alarm setting may have no message group. On create it is posted back as
	/// null.
	/// </summary>
	[HiddenInput]
	[Display(Name = "SettlingTankClientAlarmSettingMessageGroupId")]
	public Guid? MessageGroupId { get; set; }

	[Display(Name = "SettlingTankClientAlarmSettingRemark")]
	public string Remark { get; set; }

}
