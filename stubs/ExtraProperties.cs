// Stand-in for Volo.Abp.Data's IHasExtraProperties and GetProperty, whose package is not served here.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Volo.Abp.Data;

public interface IHasExtraProperties
{
    Dictionary<string, object> ExtraProperties { get; }
}

public static class HasExtraPropertiesExtensions
{
    public static T GetProperty<T>(this IHasExtraProperties source, string name, T defaultValue = default)
    {
        if (!source.ExtraProperties.TryGetValue(name, out var value) || value == null)
        {
            return defaultValue;
        }

        // Unlike ABP's GetProperty, this gives no special conversion for Guid, enum or nullable
        // targets.
        return value is T typed ? typed : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
    }
}
