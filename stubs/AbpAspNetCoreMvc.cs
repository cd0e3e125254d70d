// Stand-in for Volo.Abp.AspNetCore.Mvc (not served here): the members that the module calls.
using System.Reflection;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationModels;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.Domain.Entities;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpControllerBase : ControllerBase
{
    public Type LocalizationResource { get; set; }
}

public class AbpAspNetCoreMvcModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        var mvcBuilder = context.Services.AddControllers(options =>
        {
            options.Conventions.Add(new RemoteServiceBodyConvention());
            options.Filters.Add(new EntityNotFoundFilter());
        });
        context.Services.ExecutePreConfiguredActions(mvcBuilder);
        context.Services.AddSingleton<IAuthorizationPolicyProvider, PermissionPolicyProvider>();
    }
}

public static class AbpMvcBuilderExtensions
{
    public static void AddApplicationPartIfNotExists(this IMvcBuilder mvcBuilder, Assembly assembly)
    {
        if (!mvcBuilder.PartManager.ApplicationParts.OfType<AssemblyPart>().Any(part => part.Assembly == assembly))
        {
            mvcBuilder.AddApplicationPart(assembly);
        }
    }
}

// In [RemoteService] controllers, a complex parameter with no binding attribute comes from the JSON body,
// except on GET actions, which keep the query string.
public class RemoteServiceBodyConvention : IApplicationModelConvention
{
    public void Apply(ApplicationModel application)
    {
        var parameters = application.Controllers
            .Where(controller => controller.ControllerType.IsDefined(typeof(RemoteServiceAttribute), true))
            .SelectMany(controller => controller.Actions)
            .Where(action => !action.Attributes.OfType<HttpGetAttribute>().Any())
            .SelectMany(action => action.Parameters)
            .Where(parameter => parameter.BindingInfo?.BindingSource == null
                && parameter.ParameterType.IsClass && parameter.ParameterType != typeof(string));
        foreach (var parameter in parameters)
        {
            parameter.BindingInfo = BindingInfo.GetBindingInfo([new FromBodyAttribute()]);
        }
    }
}

// The name in [Authorize("...")] is a permission: its policy holds when the user has that permission claim.
public class PermissionPolicyProvider(IOptions<AuthorizationOptions> options) : DefaultAuthorizationPolicyProvider(options)
{
    public const string PermissionClaimType = "Permission";

    /// <summary>
    /// This stub turns any unknown name into a claim check. ABP's provider builds policies only for
    /// defined permissions and checks them through its permission checker.
    /// </summary>
    public override async Task<AuthorizationPolicy> GetPolicyAsync(string policyName) =>
        await base.GetPolicyAsync(policyName)
        ?? new AuthorizationPolicyBuilder().RequireClaim(PermissionClaimType, policyName).Build();
}

public class EntityNotFoundFilter : IExceptionFilter
{
    public void OnException(ExceptionContext context)
    {
        if (context.Exception is EntityNotFoundException)
        {
            // This gives an empty 404, where ABP writes a JSON error body with that status.
            context.Result = new NotFoundResult();
        }
    }
}
