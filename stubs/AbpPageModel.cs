// Stand-in for Volo.Abp.AspNetCore.Mvc.UI's AbpPageModel, whose package is not served here.
using System;
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

public abstract class AbpPageModel : PageModel
{
    protected Type LocalizationResourceType { get; set; }

    protected Type ObjectMapperContext { get; set; }

    /// <summary>
    /// Yields AutoMapper's IMapper, unlike ABP, where ObjectMapper is an IObjectMapper.
    /// </summary>
    protected IMapper ObjectMapper => HttpContext.RequestServices.GetRequiredService<IMapper>();

    protected NoContentResult NoContent() => new();

    public override void OnPageHandlerExecuting(PageHandlerExecutingContext context)
    {
        if (!ModelState.IsValid)
        {
            context.Result = BadRequest(ModelState);
        }
    }
}
