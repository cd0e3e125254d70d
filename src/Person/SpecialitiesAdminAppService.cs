/*
 * Admin create, read, rename and paging of specialities, built like the person service. Bodies are
 * adapted into new or loaded entities and saved through the context's helper.
 */
using Mapster;
using QuaviNia.XTime.Personage.Person.Admin.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.Personage.Person;

public interface ISpecialitiesAdminAppService
{
    Task<SpecialitiesCreateResponseDto> CreateAsync(SpecialitiesCreateDto input);
    Task<SpecialitiesDto> GetAsync(Guid id);
    Task<SpecialitiesUpdateResponseDto> UpdateAsync(Guid id, SpecialitiesUpdateDto input);
    Task<PagedResultDto<SpecialitiesPageResponseDto>> GetPageAsync(SpecialitiesPageRequestDto input);
}

public class SpecialitiesAdminAppService(PersonageDbContext db) : ISpecialitiesAdminAppService, ITransientDependency
{
    public Task<SpecialitiesCreateResponseDto> CreateAsync(SpecialitiesCreateDto input) =>
        db.SaveAsync<SpecialitiesCreateResponseDto>(db.Add(input.Adapt<Specialities>()).Entity);

    public async Task<SpecialitiesDto> GetAsync(Guid id) => (await db.GetAsync<Specialities>(id)).Adapt<SpecialitiesDto>();

    /// <summary>
    /// Adapt copies Name onto the loaded row, so the same id keeps the new name.
    /// </summary>
    public async Task<SpecialitiesUpdateResponseDto> UpdateAsync(Guid id, SpecialitiesUpdateDto input) =>
        await db.SaveAsync<SpecialitiesUpdateResponseDto>(input.Adapt(await db.GetAsync<Specialities>(id)));

    /// <summary>
    /// Pages sort by name alone. For example, Chemistry and Physics renamed to Astronomy list as
    /// Astronomy, then Chemistry.
    /// </summary>
    public Task<PagedResultDto<SpecialitiesPageResponseDto>> GetPageAsync(SpecialitiesPageRequestDto input) =>
        PersonageDbContext.GetPageAsync<SpecialitiesPageResponseDto>(db.Specialities.OrderBy(s => s.Name), input);
}
