/*
 * Form model for the verification-setting edit modal. DeviceNo and ClientName are shown but cannot
 * be edited. ClientId, StartTime and EndTime are written as hidden inputs and travel back
 * unchanged on POST. DataType renders as inline radio buttons, one for each enum value. State
 * carries DynamicFormIgnore, so ABP's dynamic form does not render it, and its posted value does
 * not come from this form.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.SettlingTank.Enums;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;
using Microsoft.AspNetCore.Mvc;
namespace Zalvotia.Ics.SettlingTank.Web.Pages.Clients.SettlingTankClientVerificationSetting.ViewModels;

public class CreateEditSettlingTankClientVerificationSettingViewModel
{
    [ReadOnlyInput]
    [Display(Name = "SettlingTankClientVerificationSettingDeviceNo")]
    public string DeviceNo { get; set; }

    [ReadOnlyInput]
    [Display(Name = "SettlingTankClientVerificationSettingClientName")]
    public string ClientName { get; set; }

    [HiddenInput]
    [Display(Name = "SettlingTankClientVerificationSettingClientId")]
    public Guid ClientId { get; set; }

    [AbpRadioButton(Inline = true)]
    [Display(Name = "SettlingTankClientVerificationSettingDataType")]
    public SettlingTankDataType DataType { get; set; }

    [Display(Name = "SettlingTankVerificationType")]
    public SettlingTankVerificationType VerificationType { get; set; }

    [DynamicFormIgnore]
    [Display(Name = "SettlingTankClientVerificationSettingState")]
    public SettlingTankVerificationSettingState State { get; set; }

    [HiddenInput]
    [Display(Name = "SettlingTankClientVerificationSettingStartTime")]
    public DateTime StartTime { get; set; }

    [HiddenInput]
    [Display(Name = "SettlingTankClientVerificationSettingEndTime")]
    public DateTime EndTime { get; set; }
}
