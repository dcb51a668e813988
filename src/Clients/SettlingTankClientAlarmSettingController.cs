/*
 * Exposes the alarm-setting list as JSON over HTTP GET at the route below, handing the work
 * entirely to the app service.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.SettlingTank.Clients.Dtos;

namespace Zalvotia.Ics.SettlingTank.Clients;

[Route("api/settling-tank/client-alarm-setting")]
public class SettlingTankClientAlarmSettingController : ControllerBase
{
    private readonly ISettlingTankClientAlarmSettingAppService _service;

    public SettlingTankClientAlarmSettingController(ISettlingTankClientAlarmSettingAppService service)
    {
        _service = service;
    }

    /// <summary>
    /// The result serializes with camelCase names, for example "name":"Basin A".
    /// </summary>
    [HttpGet]
    public virtual Task<ListResultDto<SettlingTankClientAlarmSettingDto>> GetListAsync()
    {
        return _service.GetListAsync();
    }
}
