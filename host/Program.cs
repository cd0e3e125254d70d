/*
 * Builds the web host: a SQLite context from the Personage connection string, header sign-in as
 * the default scheme, and the ABP module tree. The modules are initialized after Build, and then
 * the schema is created before any request is served.
 */
using Microsoft.AspNetCore.Authentication;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.Personage;
using Stubs;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddDbContext<PersonageDbContext>(options => options.UseSqlite(builder.Configuration.GetConnectionString("Personage")));
builder.Services.AddAuthentication(UserHeaderAuthenticationHandler.SchemeName)
    .AddScheme<AuthenticationSchemeOptions, UserHeaderAuthenticationHandler>(UserHeaderAuthenticationHandler.SchemeName, null);
var abpApplication = builder.Services.AddApplication<PersonageHttpApiModule>();

var app = builder.Build();
abpApplication.Initialize(app.Services);
using (var scope = app.Services.CreateScope())
{
    // EnsureCreated builds the tables from the model for a new database, but it does not migrate
    // an existing one.
    scope.ServiceProvider.GetRequiredService<PersonageDbContext>().Database.EnsureCreated();
}
app.UseAuthentication();
app.UseAuthorization();
app.MapControllers();
app.Run();
