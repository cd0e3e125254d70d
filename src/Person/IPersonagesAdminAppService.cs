using QuaviNia.XTime.Personage.Person.Admin.Dtos;
using Volo.Abp.Application.Dtos;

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
