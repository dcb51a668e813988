/*
 * Registers AutoMapper maps for three settling tank client records: clients, verification settings
 * and alarm settings. Each record has two maps, one from its read DTO into an edit view model that
 * fills a form, and one from that view model into the separate create/update DTO sent back.
 */
using AutoMapper;
using Zalvotia.Ics.SettlingTank.Web.Pages.Clients.SettlingTankClientAlarmSetting.ViewModels;
using Zalvotia.Ics.SettlingTank.Web.Pages.Clients.SettlingTankClientVerificationSetting.ViewModels;
using Zalvotia.Ics.SettlingTank.Web.Pages.SettlingTank.Clients.SettlingTankClient.ViewModels;

namespace Zalvotia.Ics.SettlingTank.Web;

public class SettlingTankWebAutoMapperProfile : Profile
{
    public SettlingTankWebAutoMapperProfile()
    {
        //Define your AutoMapper configuration here for the Web project.

        CreateMap<Zalvotia.Ics.SettlingTank.Clients.Dtos.SettlingTankClientDto, CreateEditSettlingTankClientViewModel>();
        // The reverse map targets the create/update DTO rather than the read DTO, so only members
        // whose names match between the view model and that DTO are copied.
        CreateMap<CreateEditSettlingTankClientViewModel, Zalvotia.Ics.SettlingTank.Clients.Dtos.CreateUpdateSettlingTankClientDto>();

        CreateMap<Zalvotia.Ics.SettlingTank.Clients.Dtos.SettlingTankClientVerificationSettingDto, CreateEditSettlingTankClientVerificationSettingViewModel>();
        CreateMap<CreateEditSettlingTankClientVerificationSettingViewModel, Zalvotia.Ics.SettlingTank.Clients.Dtos.CreateUpdateSettlingTankClientVerificationSettingDto>();

        // Alarm settings follow the same read-to-form and form-to-write pattern.
        CreateMap<Zalvotia.Ics.SettlingTank.Clients.Dtos.SettlingTankClientAlarmSettingDto, CreateEditSettlingTankClientAlarmSettingViewModel>();
        CreateMap<CreateEditSettlingTankClientAlarmSettingViewModel, Zalvotia.Ics.SettlingTank.Clients.Dtos.CreateUpdateSettlingTankClientAlarmSettingDto>();
    }
}
