using System.Net;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

public class PersonageApiTests
{
    // A new instance, and so a new host, for every test; "admin" comes from host/appsettings.json.
    private readonly WebApplicationFactory<Program> _factory = new WebApplicationFactory<Program>().WithWebHostBuilder(host => host
        .UseSetting("Users:reader:0", "Personage.Admin.Personages"));

    private HttpClient Client(string user = "admin")
    {
        var client = _factory.CreateClient();
        client.DefaultRequestHeaders.Add("X-User", user);
        return client;
    }

    [Fact]
    public async Task AdminRoutesNeedASignedInUserHoldingBothPolicies()
    {
        Assert.Equal(HttpStatusCode.Unauthorized, (await _factory.CreateClient().GetAsync("api/personage/admin/personages/page")).StatusCode);
        Assert.Equal(HttpStatusCode.Unauthorized, (await Client("stranger").GetAsync("api/personage/admin/specialities/page")).StatusCode);
        Assert.Equal(HttpStatusCode.Forbidden, (await Client("reader").PostAsJsonAsync("api/personage/admin/personages", new { name = "A" })).StatusCode);
    }
}
