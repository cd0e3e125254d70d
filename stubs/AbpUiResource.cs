// Stand-in for Volo.Abp.UI (not served here): its localization resource.
namespace Localization.Resources.AbpUi;

public class AbpUiResource;
