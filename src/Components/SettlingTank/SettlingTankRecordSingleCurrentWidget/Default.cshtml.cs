/*
 * Renders the same client list as the multi-client widget, with height as its only parameter. It
 * reuses that widget's view model, so CarouselInterval stays at its default of 0. DefaultHeight is
 * linked to the other widget's constant, which keeps both at "18rem" unless one is changed.
 */
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.SettlingTank.Clients;
using Zalvotia.Ics.SettlingTank.Web.Components.SettlingTank.SettlingTankRecordCurrentWidget;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.SettlingTank.Web.Components.SettlingTank.SettlingTankRecordSingleCurrentWidget;

[Widget(
    ScriptFiles = new[] { "/Components/SettlingTank/SettlingTankRecordSingleCurrentWidget/Default.cshtml.js" },
    StyleFiles = new[] { "/Components/SettlingTank/SettlingTankRecordSingleCurrentWidget/Default.cshtml.css" },
    AutoInitialize = true
)]
public class SettlingTankRecordSingleCurrentWidgetViewComponent : AbpViewComponent
{
    public const string DefaultHeight = SettlingTankRecordCurrentWidgetViewComponent.DefaultHeight;

    private readonly ISettlingTankClientAppService _clientService;
    
    public SettlingTankRecordSingleCurrentWidgetViewComponent(ISettlingTankClientAppService clientService)
    {
        _clientService = clientService;
    }

    public virtual async Task<IViewComponentResult> InvokeAsync(string height = DefaultHeight)
    {
        var viewModel = new SettlingTankRecordCurrentWidgetViewModel();
        viewModel.Height = height;

        var result = await _clientService.GetAllListAsync();

        viewModel.ClientList = result.Items.ToList();

        return View(
            "~/Components/SettlingTank/SettlingTankRecordSingleCurrentWidget/Default.cshtml",
            viewModel);
    }
}
