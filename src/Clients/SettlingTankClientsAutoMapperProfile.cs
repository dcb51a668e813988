/*
 * Declares the entity–DTO maps the services use. Tanks map one way only, to DTOs, while both
 * setting types also map from their create/update DTOs back onto entities.
 */
using AutoMapper;
using Zalvotia.Ics.SettlingTank.Clients.Dtos;

namespace Zalvotia.Ics.SettlingTank.Clients;

public class SettlingTankClientsAutoMapperProfile : Profile
{
    public SettlingTankClientsAutoMapperProfile()
    {
        CreateMap<SettlingTankClient, SettlingTankClientDto>();

        CreateMap<SettlingTankClientAlarmSetting, SettlingTankClientAlarmSettingDto>();
        CreateMap<CreateUpdateSettlingTankClientAlarmSettingDto, SettlingTankClientAlarmSetting>();

        CreateMap<SettlingTankClientVerificationSetting, SettlingTankClientVerificationSettingDto>();
        CreateMap<CreateUpdateSettlingTankClientVerificationSettingDto, SettlingTankClientVerificationSetting>();
    }
}
