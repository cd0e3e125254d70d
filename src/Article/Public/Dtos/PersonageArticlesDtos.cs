/*
 * The response mirrors every article column, and the request adds nothing to the skip and
 * max-count paging fields.
 */
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Personage.Article.Public.Dtos;

public class PersonageArticlesPageResponseDto
{
    public Guid Id { get; set; }
    public Guid PersonageId { get; set; }
    public string Title { get; set; }
    public string Content { get; set; }
}

public class PersonageArticlesPageRequestDto : PagedResultRequestDto;
