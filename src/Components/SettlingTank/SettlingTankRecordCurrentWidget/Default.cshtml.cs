/*
 * Defines a dashboard widget that shows the current settling-tank client list, and the view
 * component that renders it. The dashboard component declares the editable parameters with their
 * defaults. BuildComponentParamsObject reads the saved values from a widget's extra properties and
 * returns an anonymous object. Its property names match the parameters of InvokeAsync, so ABP
 * binds them by name. The view component then loads every client from the client service and hands
 * the list, together with the height and interval, to the Razor view through a shared view model.
 */
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Zalvotia.Ics.SettlingTank.Clients;
using Zalvotia.Ics.SettlingTank.Localization;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;
using Volo.Abp.Data;

namespace Zalvotia.Ics.SettlingTank.Web.Components.SettlingTank.SettlingTankRecordCurrentWidget;

public class SettlingTankRecordCurrentWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent<SettlingTankResource, SettlingTankRecordCurrentWidgetViewComponent>
{
    public SettlingTankRecordCurrentWidgetDashboardWidgetComponent(IServiceProvider serviceProvider) : base(serviceProvider)
    {
        DisplayName = L[nameof(SettlingTankRecordCurrentWidgetDashboardWidgetComponent)];
        // Parameter defaults are kept as strings, so the interval is stored as "5000" through
        // ToString.
        ParamItems = new List<DashboardWidgetComponentParamItemDto>
        {
            new("height", SettlingTankRecordCurrentWidgetViewComponent.DefaultHeight),
            new("carouselInterval", SettlingTankRecordCurrentWidgetViewComponent.DefaultCarouselInterval.ToString())
        };
        FeatureName = "Ics.SettlingTank.EnableModule";
    }

    /// <summary>
    /// When a key is missing, the matching default is used. With nothing saved, this returns height
    /// "18rem" and carouselInterval 5000.
    /// </summary>
    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {
        var height = data.GetProperty("height", SettlingTankRecordCurrentWidgetViewComponent.DefaultHeight);
        var carouselInterval = data.GetProperty("carouselInterval", SettlingTankRecordCurrentWidgetViewComponent.DefaultCarouselInterval);
        return new
        {
            height,
            carouselInterval
        };
    }
}

[Widget(
    ScriptFiles = new[] { "/Components/SettlingTank/SettlingTankRecordCurrentWidget/Default.cshtml.js" },
    StyleFiles = new[] { "/Components/SettlingTank/SettlingTankRecordCurrentWidget/Default.cshtml.css" },
    AutoInitialize = true
)]
public class SettlingTankRecordCurrentWidgetViewComponent : AbpViewComponent
{
    // These public constants are the defaults for the parameter list, the params object and
    // InvokeAsync. The single-client widget reuses DefaultHeight.
    public const string DefaultHeight = "18rem";
    public const int DefaultCarouselInterval = 5000;

    private readonly ISettlingTankClientAppService _clientService;
    
    public SettlingTankRecordCurrentWidgetViewComponent(ISettlingTankClientAppService clientService)
    {
        _clientService = clientService;
    }

    public virtual async Task<IViewComponentResult> InvokeAsync(string height = DefaultHeight, int carouselInterval = DefaultCarouselInterval)
    {
        var viewModel = new SettlingTankRecordCurrentWidgetViewModel();
        viewModel.Height = height;
        viewModel.CarouselInterval = carouselInterval;

        // The full client list is fetched on each render, with no paging or filtering.
        var result = await _clientService.GetAllListAsync();

        // Items is copied into a List so the view model can hold it.
        viewModel.ClientList = result.Items.ToList();

        return View(
            "~/Components/SettlingTank/SettlingTankRecordCurrentWidget/Default.cshtml",
            viewModel);
    }
}

/// <summary>
/// The single-client widget also uses this view model, but it sets only Height and ClientList.
/// </summary>
public class SettlingTankRecordCurrentWidgetViewModel
{
    public string Height { get; set; }
    public int CarouselInterval { get; set; }
    public List<Zalvotia.Ics.SettlingTank.Clients.Dtos.SettlingTankClientDto> ClientList { get; set; }
}
