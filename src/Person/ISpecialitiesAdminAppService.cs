using QuaviNia.XTime.Personage.Person.Admin.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Personage.Person;

public interface ISpecialitiesAdminAppService
{
    Task<SpecialitiesCreateResponseDto> CreateAsync(SpecialitiesCreateDto input);
    Task<SpecialitiesDto> GetAsync(Guid id);
    Task<SpecialitiesUpdateResponseDto> UpdateAsync(Guid id, SpecialitiesUpdateDto input);
    Task<PagedResultDto<SpecialitiesPageResponseDto>> GetPageAsync(SpecialitiesPageRequestDto input);
}
