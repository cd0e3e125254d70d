/*
 * A stored speciality, which is just a Guid key and a name.
 */
namespace QuaviNia.XTime.Personage.Person;

public class Specialities
{
    public Guid Id { get; set; }
    public string Name { get; set; }
}
