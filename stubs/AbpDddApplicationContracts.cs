// Stand-in for Volo.Abp.Ddd.Application.Contracts (not served here): the page DTOs.
namespace Volo.Abp.Application.Dtos;

public class PagedResultRequestDto
{
    public int SkipCount { get; set; }
    public int MaxResultCount { get; set; } = 10;
}

public class PagedResultDto<T>(long totalCount, IReadOnlyList<T> items)
{
    public long TotalCount { get; } = totalCount;
    public IReadOnlyList<T> Items { get; } = items;
}
