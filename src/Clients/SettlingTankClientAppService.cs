/*
 * Lists every settling tank with its stored readings, mapped to DTOs for display.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.SettlingTank.Clients.Dtos;

namespace Zalvotia.Ics.SettlingTank.Clients;

public interface ISettlingTankClientAppService
{
    Task<ListResultDto<SettlingTankClientDto>> GetAllListAsync();
}

public class SettlingTankClientAppService : ISettlingTankClientAppService, ITransientDependency
{
    private readonly SettlingTankDbContext _dbContext;
    private readonly IMapper _mapper;

    public SettlingTankClientAppService(SettlingTankDbContext dbContext, IMapper mapper)
    {
        _dbContext = dbContext;
        _mapper = mapper;
    }

    /// <summary>
    /// Loads the whole table in one query, ordered by Name and without paging; AutoMapper then
    /// copies each entity's matching fields, including the nullable readings, into a
    /// SettlingTankClientDto.
    /// </summary>
    public virtual async Task<ListResultDto<SettlingTankClientDto>> GetAllListAsync()
    {
        var clients = await _dbContext.SettlingTankClients.OrderBy(c => c.Name).ToListAsync();
        return new ListResultDto<SettlingTankClientDto>(_mapper.Map<List<SettlingTankClientDto>>(clients));
    }
}
