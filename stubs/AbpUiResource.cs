// Stand-in for Volo.Abp.UI, which is not served here: the marker class of its localization resource.
namespace Localization.Resources.AbpUi;

public class AbpUiResource;
