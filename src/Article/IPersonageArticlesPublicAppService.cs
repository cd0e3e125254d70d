using QuaviNia.XTime.Personage.Article.Public.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Personage.Article;

public interface IPersonageArticlesPublicAppService
{
    Task<PagedResultDto<PersonageArticlesPageResponseDto>> GetPageAsync(PersonageArticlesPageRequestDto input);
}
