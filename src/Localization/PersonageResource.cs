/*
 * An empty type whose only job is to name the module's localization resource.
 */
namespace QuaviNia.XTime.Personage.Localization;

public class PersonageResource;
