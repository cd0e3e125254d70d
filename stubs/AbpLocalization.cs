// Stand-in for Volo.Abp.Localization, which is not served here: resources and their base resources.
namespace Volo.Abp.Localization;

public class AbpLocalizationOptions
{
    public LocalizationResourceDictionary Resources { get; } = new();
}

public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
{
    public LocalizationResource Add<TResource>(string defaultCultureName) =>
        this[typeof(TResource)] = new LocalizationResource(defaultCultureName);

    // Fails with KeyNotFoundException for a resource that was never added.
    public LocalizationResource Get<TResource>() => this[typeof(TResource)];
}

public class LocalizationResource(string defaultCultureName)
{
    public string DefaultCultureName { get; } = defaultCultureName;
    public List<Type> BaseResourceTypes { get; } = [];

    public LocalizationResource AddBaseTypes(params Type[] types)
    {
        BaseResourceTypes.AddRange(types);
        return this;
    }
}
