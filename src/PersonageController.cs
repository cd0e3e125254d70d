/*
 * Base for this module's controllers; it points ABP's localizer at PersonageResource so inherited
 * L lookups resolve its texts.
 */
using QuaviNia.XTime.Personage.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace QuaviNia.XTime.Personage;

/* Inherit your controllers from this class.
 */
public abstract class PersonageController : AbpControllerBase
{
    protected PersonageController()
    {
        LocalizationResource = typeof(PersonageResource);
    }
}
