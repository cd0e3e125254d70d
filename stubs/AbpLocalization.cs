// Stand-in for Volo.Abp.Localization (not served here): resources and their base resources.
namespace Volo.Abp.Localization;

public class AbpLocalizationOptions
{
    public LocalizationResourceDictionary Resources { get; } = new();
}

public class LocalizationResourceDictionary : Dictionary<Type, LocalizationResource>
{
    public void Add<TResource>(string defaultCultureName) => this[typeof(TResource)] = new();

    // Throws for a resource that was never added.
    public LocalizationResource Get<TResource>() => this[typeof(TResource)];
}

public class LocalizationResource
{
    public List<Type> BaseResourceTypes { get; } = [];

    public void AddBaseTypes(params Type[] types) => BaseResourceTypes.AddRange(types);
}
