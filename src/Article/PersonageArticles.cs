/*
 * An article tied to a person by PersonageId, with a title and content.
 */
namespace QuaviNia.XTime.Personage.Article;

public class PersonageArticles
{
    public Guid Id { get; set; }
    public Guid PersonageId { get; set; }
    public string Title { get; set; }
    public string Content { get; set; }
}
