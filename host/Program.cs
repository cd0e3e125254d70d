using Microsoft.AspNetCore.Authentication;
using QuaviNia.XTime.Personage;
using Stubs;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddAuthentication(UserHeaderAuthenticationHandler.SchemeName)
    .AddScheme<AuthenticationSchemeOptions, UserHeaderAuthenticationHandler>(UserHeaderAuthenticationHandler.SchemeName, null);
var abpApplication = builder.Services.AddApplication<PersonageHttpApiModule>();

var app = builder.Build();
abpApplication.Initialize(app.Services);
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.Run();

public partial class Program;
