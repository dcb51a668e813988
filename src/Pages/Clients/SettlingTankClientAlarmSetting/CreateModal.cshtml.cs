/*
 * Backs the modal that creates a client alarm setting. GET gives the form a fresh view model, so
 * every field starts at its type default. POST maps the bound view model to the create DTO, calls
 * CreateAsync, and returns 204 No Content for the modal script to handle.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.SettlingTank.Clients;
using Zalvotia.Ics.SettlingTank.Clients.Dtos;
using Zalvotia.Ics.SettlingTank.Web.Pages.Clients.SettlingTankClientAlarmSetting.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SettlingTank.Web.Pages.Clients.SettlingTankClientAlarmSetting;

public class CreateModalModel : SettlingTankPageModel
{
	private readonly ISettlingTankClientAlarmSettingAppService _service;

    [BindProperty]
    public CreateEditSettlingTankClientAlarmSettingViewModel ViewModel { get; set; }


    public CreateModalModel(ISettlingTankClientAlarmSettingAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        ViewModel = new CreateEditSettlingTankClientAlarmSettingViewModel();
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditSettlingTankClientAlarmSettingViewModel, CreateUpdateSettlingTankClientAlarmSettingDto>(ViewModel);
        await _service.CreateAsync(dto);

        // Nothing is rendered on success. An exception from CreateAsync or the mapping ends the
        // request before this line.
        return NoContent();
    }
}
