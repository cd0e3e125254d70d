/*
 * Registers this assembly's controllers with MVC and makes the module's localization resource fall
 * back on the ABP UI texts. It runs after the contracts and MVC modules it depends on.
 */
using Localization.Resources.AbpUi;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.XTime.Personage.Localization;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Personage;

[DependsOn(
    typeof(PersonageApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule)
    )]
public class PersonageHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // Without this, controllers here would not be discovered when the host application
            // lives in another assembly. IfNotExists keeps the assembly from being added twice.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(PersonageHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            options.Resources
                .Get<PersonageResource>()
                .AddBaseTypes(
                    typeof(AbpUiResource)
                );
        });
    }
}
