using QuaviNia.XTime.Personage.Person.Public.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Personage.Person;

public interface IPersonagesPublicAppService
{
    Task<PagedResultDto<PersonagesPageResponseDto>> GetPageAsync(PersonagesPageRequestDto input);
    Task<PersonagesDto> GetAsync(Guid id);
}
