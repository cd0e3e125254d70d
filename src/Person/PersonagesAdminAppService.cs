/*
 * Admin operations on persons over the shared context. Create adapts the body into a new entity,
 * and each update loads the row by id and copies the body's members onto it. Every write goes
 * through the context's save helper, which gives back a DTO of the chosen type.
 */
using Mapster;
using QuaviNia.XTime.Personage.Person.Admin.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.Personage.Person;

public interface IPersonagesAdminAppService
{
    Task<PersonagesCreateResponseDto> CreateAsync(PersonagesCreateDto input);
    Task<PersonagesUpdateResponseDto> UpdateAsync(Guid id, PersonagesUpdateDto input);
    Task UpdateIsHotAsync(Guid id, PersonagesUpdateIsHotDto input);
    Task UpdateIsTopAsync(Guid id, PersonagesUpdateIsTopDto input);
    Task<PagedResultDto<PersonagesPageResponseDto>> GetPageAsync(PersonagesPageRequestDto input);
    Task<PersonagesDto> GetAsync(Guid id);
}

public class PersonagesAdminAppService(PersonageDbContext db) : IPersonagesAdminAppService, ITransientDependency
{
    /// <summary>
    /// Add starts tracking the new entity, and EF Core fills its Guid key on add, so the saved DTO
    /// carries the new id.
    /// </summary>
    public Task<PersonagesCreateResponseDto> CreateAsync(PersonagesCreateDto input) =>
        db.SaveAsync<PersonagesCreateResponseDto>(db.Add(input.Adapt<Personages>()).Entity);

    /// <summary>
    /// Adapt with a destination copies only the body's Name and SpecialityId onto the loaded row,
    /// so the id and the flags stay as stored.
    /// </summary>
    public async Task<PersonagesUpdateResponseDto> UpdateAsync(Guid id, PersonagesUpdateDto input) =>
        await db.SaveAsync<PersonagesUpdateResponseDto>(input.Adapt(await db.GetAsync<Personages>(id)));

    public async Task UpdateIsHotAsync(Guid id, PersonagesUpdateIsHotDto input) =>
        await db.SaveAsync<PersonagesDto>(input.Adapt(await db.GetAsync<Personages>(id)));

    public async Task UpdateIsTopAsync(Guid id, PersonagesUpdateIsTopDto input) =>
        await db.SaveAsync<PersonagesDto>(input.Adapt(await db.GetAsync<Personages>(id)));

    /// <summary>
    /// IsTop sorts descending so that true comes first, and names break ties. For example, Amy and
    /// a pinned Zed list as Zed, then Amy.
    /// </summary>
    public Task<PagedResultDto<PersonagesPageResponseDto>> GetPageAsync(PersonagesPageRequestDto input) =>
        PersonageDbContext.GetPageAsync<PersonagesPageResponseDto>(db.Personages.OrderByDescending(p => p.IsTop).ThenBy(p => p.Name), input);

    public async Task<PersonagesDto> GetAsync(Guid id) => (await db.GetAsync<Personages>(id)).Adapt<PersonagesDto>();
}
