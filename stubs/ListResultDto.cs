// Stand-in for Volo.Abp.Application.Dtos' ListResultDto, whose package is not served here.
using System.Collections.Generic;

namespace Volo.Abp.Application.Dtos;

public class ListResultDto<T>
{
    public ListResultDto(IReadOnlyList<T> items)
    {
        Items = items;
    }

    public IReadOnlyList<T> Items { get; }
}
