/*
 * Gives every derived Razor page the same localization resource and object-mapping context, both
 * set once in the protected constructor.
 */
using Zalvotia.Ics.SettlingTank.Localization;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.SettlingTank.Web.Pages;

/* Inherit your PageModel classes from this class.
 */
public abstract class SettlingTankPageModel : AbpPageModel
{
    protected SettlingTankPageModel()
    {
        LocalizationResourceType = typeof(SettlingTankResource);
        ObjectMapperContext = typeof(SettlingTankWebModule);
    }
}
