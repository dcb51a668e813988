/*
 * Backs the modal that edits an existing alarm setting. Id binds from the query string on GET
 * (SupportsGet) and from the posted hidden input on POST. GET loads the DTO by Id and maps it into
 * the form view model. POST maps the edited view model to the update DTO, calls UpdateAsync with
 * the same Id, and returns 204 No Content.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.SettlingTank.Clients;
using Zalvotia.Ics.SettlingTank.Clients.Dtos;
using Zalvotia.Ics.SettlingTank.Web.Pages.Clients.SettlingTankClientAlarmSetting.ViewModels;
using Microsoft.AspNetCore.Mvc;

namespace Zalvotia.Ics.SettlingTank.Web.Pages.Clients.SettlingTankClientAlarmSetting;

public class EditModalModel : SettlingTankPageModel
{
	private readonly ISettlingTankClientAlarmSettingAppService _service;

	/// <summary>
	/// HiddenInput writes Id into the form, so the POST sends back the same record key that the GET
	/// loaded.
	/// </summary>
	[HiddenInput]
	[BindProperty(SupportsGet = true)]
	public Guid Id { get; set; }

    [BindProperty]
    public CreateEditSettlingTankClientAlarmSettingViewModel ViewModel { get; set; }


    public EditModalModel(ISettlingTankClientAlarmSettingAppService service)
    {
        _service = service;
    }

    public virtual async Task OnGetAsync()
    {
        var dto = await _service.GetAsync(Id);
        ViewModel = ObjectMapper.Map<SettlingTankClientAlarmSettingDto, CreateEditSettlingTankClientAlarmSettingViewModel>(dto);
    }

    public virtual async Task<IActionResult> OnPostAsync()
    {
        var dto = ObjectMapper.Map<CreateEditSettlingTankClientAlarmSettingViewModel, CreateUpdateSettlingTankClientAlarmSettingDto>(ViewModel);
        await _service.UpdateAsync(Id, dto);

        return NoContent();
    }
}
