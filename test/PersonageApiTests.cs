/*
 * Runs the host in memory through WebApplicationFactory and checks the HTTP API end to end.
 * Requests act as a user through the X-User header: admin; reader, whose only permission is set
 * here; or none, for anonymous. The helpers make a client per call, post persons as admin and read
 * the JSON bodies back.
 */
using System.Net;
using System.Net.Http.Json;
using Localization.Resources.AbpUi;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using QuaviNia.XTime.Personage.Article.Public.Dtos;
using QuaviNia.XTime.Personage.Person.Admin.Dtos;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Localization;
using Xunit;

namespace QuaviNia.XTime.Personage;

public class PersonageApiTests
{
    private const string Personages = "api/personage/admin/personages";
    private const string Specialities = "api/personage/admin/specialities";

    // A new host and SQLite file for every test; "admin" comes from host/appsettings.json.
    private readonly WebApplicationFactory<Program> _factory = new WebApplicationFactory<Program>().WithWebHostBuilder(host => host
        .UseSetting("ConnectionStrings:Personage", $"Data Source={Path.GetTempFileName()}")
        .UseSetting("Users:reader:0", "Personage.Admin.Personages"));

    /// <summary>
    /// Every call gets a fresh client, and the header name equals the handler's scheme name, which
    /// the handler reads as the user name.
    /// </summary>
    private HttpClient Client(string user = "admin")
    {
        var client = _factory.CreateClient();
        client.DefaultRequestHeaders.Add("X-User", user);
        return client;
    }

    /// <summary>
    /// Reads the body without looking at the status code.
    /// </summary>
    private async Task<T> ReadAsync<T>(Task<HttpResponseMessage> request) => await (await request).Content.ReadFromJsonAsync<T>();

    private Task<PersonagesDto> CreatePersonAsync(string name) => ReadAsync<PersonagesDto>(Client().PostAsJsonAsync(Personages, new { name }));

    /// <summary>
    /// GetFromJsonAsync throws on a non-success status, so a denied or missing resource fails the
    /// test at this point.
    /// </summary>
    private Task<T> GetAsync<T>(string url, string user = "admin") => Client(user).GetFromJsonAsync<T>(url);

    [Fact]
    public void StartGivesPersonageResourceAbpUiResourceAsBase()
    {
        // Reading Services starts the host, so every module has configured its options before they
        // are read.
        var options = _factory.Services.GetRequiredService<IOptions<AbpLocalizationOptions>>().Value;
        Assert.Equal([typeof(AbpUiResource)], options.Resources.Get<Localization.PersonageResource>().BaseResourceTypes);
    }

    [Fact]
    public async Task AdminCreatesAPersonAndReadsItBack()
    {
        var created = await CreatePersonAsync("Ada");
        Assert.Equal("Ada", (await GetAsync<PersonagesDto>($"{Personages}/{created.Id}")).Name);
    }

    [Fact]
    public async Task AdminUpdatesAPerson()
    {
        var created = await CreatePersonAsync("Ada");
        var updated = await ReadAsync<PersonagesDto>(Client().PutAsJsonAsync($"{Personages}/{created.Id}", new { name = "Eve" }));
        // The tuple checks that the id survives the update and that the stored name changed, not
        // just the response.
        Assert.Equal((created.Id, "Eve"), (updated.Id, (await GetAsync<PersonagesDto>($"{Personages}/{created.Id}")).Name));
    }

    [Fact]
    public async Task AdminFlagsAPersonHotAndTopAndThePinnedOneListsFirst()
    {
        await CreatePersonAsync("Amy");
        var zed = await CreatePersonAsync("Zed");
        // The flag bodies carry only their flag, and their status is not checked, so a failure
        // shows up in the page assertions.
        await Client().PutAsJsonAsync($"{Personages}/is-hot/{zed.Id}", new { isHot = true });
        await Client().PutAsJsonAsync($"{Personages}/is-top/{zed.Id}", new { isTop = true });
        // The page action has no policy of its own: the class policy lets "reader" list.
        var page = await GetAsync<PagedResultDto<PersonagesDto>>($"{Personages}/page?SkipCount=0&MaxResultCount=1", "reader");
        // A page size of one leaves only the pinned Zed, while TotalCount still counts both rows.
        var first = Assert.Single(page.Items);
        Assert.Equal((2, zed.Id, true, true), (page.TotalCount, first.Id, first.IsHot, first.IsTop));
    }

    [Fact]
    public async Task AnyoneListsAndReadsPersons()
    {
        var amy = await CreatePersonAsync("Amy");
        await CreatePersonAsync("Bob");
        // This client sends no X-User header, so it is anonymous.
        var anonymous = _factory.CreateClient();
        // The default max count is ten. Skipping one of Amy and Bob in name order leaves Bob, with
        // a total of 2.
        var page = await anonymous.GetFromJsonAsync<PagedResultDto<PersonagesDto>>("api/personage/public/personages/page?SkipCount=1");
        Assert.Equal((2, "Bob"), (page.TotalCount, Assert.Single(page.Items).Name));
        Assert.Equal("Amy", (await anonymous.GetFromJsonAsync<PersonagesDto>($"api/personage/public/personages/{amy.Id}")).Name);
    }

    [Fact]
    public async Task AdminCreatesReadsUpdatesAndListsSpecialities()
    {
        var physics = await ReadAsync<SpecialitiesDto>(Client().PostAsJsonAsync(Specialities, new { name = "Physics" }));
        await Client().PostAsJsonAsync(Specialities, new { name = "Chemistry" });
        await Client().PutAsJsonAsync($"{Specialities}/{physics.Id}", new { name = "Astronomy" });
        Assert.Equal("Astronomy", (await GetAsync<SpecialitiesDto>($"{Specialities}/{physics.Id}")).Name);
        var page = await GetAsync<PagedResultDto<SpecialitiesDto>>($"{Specialities}/page");
        // Name order puts the renamed Astronomy before Chemistry, which proves both the rename and
        // the sort.
        Assert.Equal(["Astronomy", "Chemistry"], page.Items.Select(speciality => speciality.Name));
    }

    [Fact]
    public async Task AnyoneListsPersonArticlesByTitle()
    {
        // The rows are seeded straight through a scoped context, which is disposed before the
        // request runs.
        using (var scope = _factory.Services.CreateScope())
        {
            var db = scope.ServiceProvider.GetRequiredService<PersonageDbContext>();
            db.PersonageArticles.AddRange(new() { Title = "B" }, new() { Title = "A" });
            await db.SaveChangesAsync();
        }
        var page = await _factory.CreateClient().GetFromJsonAsync<PagedResultDto<PersonageArticlesPageResponseDto>>("api/personage/public/personage-articles/page");
        // B was inserted before A, so A coming first shows title order rather than insertion
        // order.
        Assert.Equal(["A", "B"], page.Items.Select(article => article.Title));
    }

    [Fact]
    public async Task AdminRoutesNeedASignedInUserHoldingBothPoliciesAndUnknownIdsAnswer404()
    {
        // No header means no user, so the challenge answers 401.
        Assert.Equal(HttpStatusCode.Unauthorized, (await _factory.CreateClient().GetAsync($"{Personages}/page")).StatusCode);
        // reader is signed in but lacks the create action's own permission, so it gets 403.
        Assert.Equal(HttpStatusCode.Forbidden, (await Client("reader").PostAsJsonAsync(Personages, new { name = "A" })).StatusCode);
        // A fresh Guid matches no stored person.
        Assert.Equal(HttpStatusCode.NotFound, (await Client().GetAsync($"{Personages}/{Guid.NewGuid()}")).StatusCode);
    }
}
