/*
 * Reads and updates verification settings. Because a setting stores only its tank's Id, a second
 * lookup brings in the tank's device number and name.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.SettlingTank.Clients.Dtos;

namespace Zalvotia.Ics.SettlingTank.Clients;

public interface ISettlingTankClientVerificationSettingAppService
{
    Task<SettlingTankClientVerificationSettingDto> GetAsync(Guid id);

    Task UpdateAsync(Guid id, CreateUpdateSettlingTankClientVerificationSettingDto input);
}

public class SettlingTankClientVerificationSettingAppService : ISettlingTankClientVerificationSettingAppService, ITransientDependency
{
    private readonly SettlingTankDbContext _dbContext;
    private readonly IMapper _mapper;

    public SettlingTankClientVerificationSettingAppService(SettlingTankDbContext dbContext, IMapper mapper)
    {
        _dbContext = dbContext;
        _mapper = mapper;
    }

    public virtual async Task<SettlingTankClientVerificationSettingDto> GetAsync(Guid id)
    {
        var setting = await _dbContext.SettlingTankClientVerificationSettings.SingleAsync(s => s.Id == id);
        // Both lookups use SingleAsync, so a missing setting, or a ClientId that matches no tank,
        // throws InvalidOperationException.
        var client = await _dbContext.SettlingTankClients.SingleAsync(c => c.Id == setting.ClientId);
        var dto = _mapper.Map<SettlingTankClientVerificationSettingDto>(setting);
        // Set after mapping because the entity has no such members; for example, a tank with
        // DeviceNo ST-001 yields dto.DeviceNo ST-001.
        dto.DeviceNo = client.DeviceNo;
        dto.ClientName = client.Name;
        return dto;
    }

    public virtual async Task UpdateAsync(Guid id, CreateUpdateSettlingTankClientVerificationSettingDto input)
    {
        // The input includes ClientId, so an update can move the setting to another tank; State is
        // absent from the input and keeps its stored value.
        _mapper.Map(input, await _dbContext.SettlingTankClientVerificationSettings.SingleAsync(s => s.Id == id));
        await _dbContext.SaveChangesAsync();
    }
}
