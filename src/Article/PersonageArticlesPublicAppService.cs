/*
 * Serves the public, read-only page of person articles. Rows sorted by title go with the request's
 * skip and count to the context's paging helper, which returns the total and the page items as
 * response DTOs.
 */
using QuaviNia.XTime.Personage.Article.Public.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.Personage.Article;

public interface IPersonageArticlesPublicAppService
{
    Task<PagedResultDto<PersonageArticlesPageResponseDto>> GetPageAsync(PersonageArticlesPageRequestDto input);
}

public class PersonageArticlesPublicAppService(PersonageDbContext db) : IPersonageArticlesPublicAppService, ITransientDependency
{
    public Task<PagedResultDto<PersonageArticlesPageResponseDto>> GetPageAsync(PersonageArticlesPageRequestDto input) =>
        PersonageDbContext.GetPageAsync<PersonageArticlesPageResponseDto>(db.PersonageArticles.OrderBy(a => a.Title), input);
}
