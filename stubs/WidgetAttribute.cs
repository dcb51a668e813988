// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Widgets' WidgetAttribute, whose package is not served here.
using System;

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets;

public class WidgetAttribute : Attribute
{
    public string[] ScriptFiles { get; set; }
    public string[] StyleFiles { get; set; }
    public bool AutoInitialize { get; set; }
}
