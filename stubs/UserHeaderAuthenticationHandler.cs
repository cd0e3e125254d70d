// Stand-in for the sign-in service, which is not rebuilt: the X-User header names the user, and the
// configuration section Users:<name> lists the permissions that user holds; anyone else is anonymous.
using System.Security.Claims;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Volo.Abp.AspNetCore.Mvc;

namespace Stubs;

public class UserHeaderAuthenticationHandler(
    IOptionsMonitor<AuthenticationSchemeOptions> options, ILoggerFactory logger, UrlEncoder encoder, IConfiguration configuration)
    : AuthenticationHandler<AuthenticationSchemeOptions>(options, logger, encoder)
{
    public const string SchemeName = "X-User";

    protected override Task<AuthenticateResult> HandleAuthenticateAsync()
    {
        var permissions = configuration.GetSection("Users:" + Request.Headers[SchemeName]);
        var claims = permissions.GetChildren().Select(permission => new Claim(PermissionPolicyProvider.PermissionClaimType, permission.Value));
        return Task.FromResult(permissions.Exists()
            ? AuthenticateResult.Success(new AuthenticationTicket(new ClaimsPrincipal(new ClaimsIdentity(claims, SchemeName)), SchemeName))
            : AuthenticateResult.NoResult());
    }
}
