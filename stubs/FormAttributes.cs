// Stand-in for Volo.Abp.AspNetCore.Mvc.UI.Bootstrap's form attributes, whose package is not served here.
using System;

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

public class ReadOnlyInputAttribute : Attribute
{
}

public class AbpRadioButtonAttribute : Attribute
{
    public bool Inline { get; set; }
}

public class DynamicFormIgnoreAttribute : Attribute
{
}
