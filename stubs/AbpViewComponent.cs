// Stand-in for Volo.Abp.AspNetCore.Mvc's AbpViewComponent, whose package is not served here.
using Microsoft.AspNetCore.Mvc;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpViewComponent : ViewComponent
{
}
