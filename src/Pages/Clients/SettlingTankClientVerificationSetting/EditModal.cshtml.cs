/*
 * Backs the modal that edits a client verification setting; there is no create page here. Id binds
 * from the query on GET and from the hidden input on POST. GET fetches the DTO by Id and maps it
 * into the form view model. POST maps the view model to the update DTO, calls UpdateAsync with
 * that Id, and returns 204 No Content for the modal script.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.SettlingTank.Clients;
using Zalvotia.Ics.SettlingTank.Clients.Dtos;
using Zalvotia.Ics.SettlingTank.Enums;
using Zalvotia.Ics.SettlingTank.Web.Pages.Clients.SettlingTankClientVerificationSetting.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SettlingTank.Web.Pages.Clients.SettlingTankClientVerificationSetting;

public class EditModalModel : SettlingTankPageModel
{
    private readonly ISettlingTankClientVerificationSettingAppService _service;

    [HiddenInput]
    [BindProperty(SupportsGet = true)]
    public Guid Id { get; set; }

    [BindProperty]
    public CreateEditSettlingTankClientVerificationSettingViewModel ViewModel { get; set; }


    public EditModalModel(ISettlingTankClientVerificationSettingAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        // The record is loaded before the form renders, so the read-only and hidden fields show
        // the stored values.
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<SettlingTankClientVerificationSettingDto, CreateEditSettlingTankClientVerificationSettingViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditSettlingTankClientVerificationSettingViewModel, CreateUpdateSettlingTankClientVerificationSettingDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);

        return NoContent();
    }
}
