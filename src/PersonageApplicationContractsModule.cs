/*
 * Registers the module's localization resource, with English as its default culture, while
 * services are configured.
 */
using QuaviNia.XTime.Personage.Localization;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace QuaviNia.XTime.Personage;

public class PersonageApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options => options.Resources.Add<PersonageResource>("en"));
    }
}
