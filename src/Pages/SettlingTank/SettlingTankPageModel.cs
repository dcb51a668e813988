/*
 * Gives this module's Razor page models a shared base that sets, at construction, which
 * localization resource and object-mapping context they use.
 */
using Zalvotia.Ics.SettlingTank.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.SettlingTank.Web.Pages.SettlingTank
{
    /* Inherit your PageModel classes from this class.
     */
    public abstract class SettlingTankPageModel : AbpPageModel
    {
        protected SettlingTankPageModel()
        {
            LocalizationResourceType = typeof(SettlingTankResource);
            // Derived pages' object mapping uses the mappings configured for the web module.
            ObjectMapperContext = typeof(SettlingTankWebModule);
        }
    }
}
