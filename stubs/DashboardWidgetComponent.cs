// Stand-in for the dashboard module's widget component base; the dashboard is not rebuilt here.
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.Data;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;

namespace Zalvotia.Ics.Dashboard.WidgetComponents
{
    public abstract class AbstractDashboardWidgetComponent
    {
        public string DisplayName { get; protected set; }

        public List<DashboardWidgetComponentParamItemDto> ParamItems { get; protected set; }

        public string FeatureName { get; protected set; }

        public abstract Type ViewComponentType { get; }

        public abstract object BuildComponentParamsObject(IHasExtraProperties data);
    }

    public abstract class AbstractDashboardWidgetComponent<TResource, TViewComponent> : AbstractDashboardWidgetComponent
    {
        protected AbstractDashboardWidgetComponent(IServiceProvider serviceProvider)
        {
            L = serviceProvider.GetRequiredService<IStringLocalizer<TResource>>();
        }

        protected IStringLocalizer<TResource> L { get; }

        public override Type ViewComponentType => typeof(TViewComponent);
    }
}

namespace Zalvotia.Ics.Dashboard.WidgetComponents.Dtos
{
    public record DashboardWidgetComponentParamItemDto(string Name, string DefaultValue);
}
