/*
 * The create and update bodies for specialities carry only the name. The full shape adds the id,
 * and the response and page types reuse it unchanged, with paging from the base request.
 */
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Personage.Person.Admin.Dtos;

public class SpecialitiesCreateDto
{
    public string Name { get; set; }
}

public class SpecialitiesUpdateDto : SpecialitiesCreateDto;

public class SpecialitiesDto : SpecialitiesCreateDto
{
    public Guid Id { get; set; }
}

public class SpecialitiesCreateResponseDto : SpecialitiesDto;

public class SpecialitiesUpdateResponseDto : SpecialitiesDto;

public class SpecialitiesPageResponseDto : SpecialitiesDto;

public class SpecialitiesPageRequestDto : PagedResultRequestDto;
