/*
 * A stored person with an optional speciality id, where IsTop pins it first in pages.
 */
namespace QuaviNia.XTime.Personage.Person;

public class Personages
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public Guid? SpecialityId { get; set; }
    public bool IsHot { get; set; }
    public bool IsTop { get; set; }
}
