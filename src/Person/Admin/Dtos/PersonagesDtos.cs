/*
 * The create and update bodies carry a name and an optional speciality id. The full DTO adds the
 * id and the two flags, and the response and page types inherit it unchanged.
 */
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.Personage.Person.Admin.Dtos;

public class PersonagesCreateDto
{
    public string Name { get; set; }
    public Guid? SpecialityId { get; set; }
}

public class PersonagesUpdateDto : PersonagesCreateDto;

public class PersonagesDto : PersonagesCreateDto
{
    public Guid Id { get; set; }
    public bool IsHot { get; set; }
    public bool IsTop { get; set; }
}

public class PersonagesCreateResponseDto : PersonagesDto;

public class PersonagesUpdateResponseDto : PersonagesDto;

public class PersonagesPageResponseDto : PersonagesDto;

public class PersonagesPageRequestDto : PagedResultRequestDto;

/// <summary>
/// This holds one flag only, so adapting it onto a person changes nothing else.
/// </summary>
public class PersonagesUpdateIsHotDto
{
    public bool IsHot { get; set; }
}

public class PersonagesUpdateIsTopDto
{
    public bool IsTop { get; set; }
}
