/*
 * Public reads of persons. They use the same top-then-name order and id lookup as the admin
 * service, but map to the public DTOs, which share the admin shape, so pinned persons lead in both
 * lists.
 */
using Mapster;
using QuaviNia.XTime.Personage.Person.Public.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.Personage.Person;

public interface IPersonagesPublicAppService
{
    Task<PagedResultDto<PersonagesPageResponseDto>> GetPageAsync(PersonagesPageRequestDto input);
    Task<PersonagesDto> GetAsync(Guid id);
}

public class PersonagesPublicAppService(PersonageDbContext db) : IPersonagesPublicAppService, ITransientDependency
{
    public Task<PagedResultDto<PersonagesPageResponseDto>> GetPageAsync(PersonagesPageRequestDto input) =>
        PersonageDbContext.GetPageAsync<PersonagesPageResponseDto>(db.Personages.OrderByDescending(p => p.IsTop).ThenBy(p => p.Name), input);

    public async Task<PersonagesDto> GetAsync(Guid id) => (await db.GetAsync<Personages>(id)).Adapt<PersonagesDto>();
}
