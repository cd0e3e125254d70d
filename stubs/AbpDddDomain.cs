// Stand-in for Volo.Abp.Ddd.Domain (not served here): the exception for an unknown id.
namespace Volo.Abp.Domain.Entities;

public class EntityNotFoundException(Type entityType, object id)
    : Exception($"No {entityType.Name} has the id {id}.");
