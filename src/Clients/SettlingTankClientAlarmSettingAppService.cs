/*
 * Reads and writes alarm-setting rows directly through the DbContext. AutoMapper turns entities
 * into DTOs and copies input onto new or loaded entities, and each write ends with
 * SaveChangesAsync, so every call persists on its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.SettlingTank.Clients.Dtos;

namespace Zalvotia.Ics.SettlingTank.Clients;

public interface ISettlingTankClientAlarmSettingAppService
{
    Task<SettlingTankClientAlarmSettingDto> GetAsync(Guid id);

    Task<ListResultDto<SettlingTankClientAlarmSettingDto>> GetListAsync();

    Task CreateAsync(CreateUpdateSettlingTankClientAlarmSettingDto input);

    Task UpdateAsync(Guid id, CreateUpdateSettlingTankClientAlarmSettingDto input);
}

public class SettlingTankClientAlarmSettingAppService : ISettlingTankClientAlarmSettingAppService, ITransientDependency
{
    private readonly SettlingTankDbContext _dbContext;
    private readonly IMapper _mapper;

    public SettlingTankClientAlarmSettingAppService(SettlingTankDbContext dbContext, IMapper mapper)
    {
        _dbContext = dbContext;
        _mapper = mapper;
    }

    public virtual async Task<SettlingTankClientAlarmSettingDto> GetAsync(Guid id)
    {
        // SingleAsync throws InvalidOperationException when no row has this id, so a missing id
        // surfaces as an exception, not null.
        return _mapper.Map<SettlingTankClientAlarmSettingDto>(await _dbContext.SettlingTankClientAlarmSettings.SingleAsync(s => s.Id == id));
    }

    public virtual async Task<ListResultDto<SettlingTankClientAlarmSettingDto>> GetListAsync()
    {
        // Sorted by Name, so the list comes back in alphabetical order.
        var settings = await _dbContext.SettlingTankClientAlarmSettings.OrderBy(s => s.Name).ToListAsync();
        return new ListResultDto<SettlingTankClientAlarmSettingDto>(_mapper.Map<List<SettlingTankClientAlarmSettingDto>>(settings));
    }

    public virtual async Task CreateAsync(CreateUpdateSettlingTankClientAlarmSettingDto input)
    {
        // The mapped entity keeps Id at Guid.Empty; EF Core's Guid key convention assigns a new
        // one when the entity is added.
        _dbContext.Add(_mapper.Map<SettlingTankClientAlarmSetting>(input));
        await _dbContext.SaveChangesAsync();
    }

    public virtual async Task UpdateAsync(Guid id, CreateUpdateSettlingTankClientAlarmSettingDto input)
    {
        // Maps onto the tracked entity in place, so change tracking sees the altered columns; Id
        // is not in the input and stays as it was.
        _mapper.Map(input, await _dbContext.SettlingTankClientAlarmSettings.SingleAsync(s => s.Id == id));
        await _dbContext.SaveChangesAsync();
    }
}
