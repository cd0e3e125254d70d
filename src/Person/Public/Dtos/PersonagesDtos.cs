/*
 * The public DTOs reuse the admin person shape and add no members.
 */
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Personage.Person.Public.Dtos;

public class PersonagesDto : Admin.Dtos.PersonagesDto;

public class PersonagesPageResponseDto : PersonagesDto;

public class PersonagesPageRequestDto : PagedResultRequestDto;
