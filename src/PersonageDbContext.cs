/*
 * Entity Framework Core context for three entity sets, with helpers that find an entity by id or
 * throw, save changes and map an entity to a DTO, and page a DTO-projected query.
 */
using Mapster;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.Personage.Article;
using QuaviNia.XTime.Personage.Person;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Domain.Entities;

namespace QuaviNia.XTime.Personage;

public class PersonageDbContext(DbContextOptions<PersonageDbContext> options) : DbContext(options)
{
    public DbSet<Personages> Personages => Set<Personages>();
    public DbSet<Specialities> Specialities => Set<Specialities>();
    public DbSet<PersonageArticles> PersonageArticles => Set<PersonageArticles>();

    /// <summary>
    /// A missing id throws EntityNotFoundException rather than returning null.
    /// </summary>
    public async Task<TEntity> GetAsync<TEntity>(Guid id) where TEntity : class =>
        await FindAsync<TEntity>(id) ?? throw new EntityNotFoundException(typeof(TEntity), id);

    // Saves the changes and returns the row as TDto.
    public async Task<TDto> SaveAsync<TDto>(object entity)
    {
        // Saving before mapping puts values set during saving into the DTO.
        await SaveChangesAsync();
        return entity.Adapt<TDto>();
    }

    // One page of the rows, mapped to TDto, with the count of them all.
    public static async Task<PagedResultDto<TDto>> GetPageAsync<TDto>(IQueryable source, PagedResultRequestDto input)
    {
        var query = source.ProjectToType<TDto>();
        // The count covers every row, taken before Skip and Take; with SkipCount 20 and
        // MaxResultCount 10, rows 21–30 are returned.
        return new(await query.CountAsync(), await query.Skip(input.SkipCount).Take(input.MaxResultCount).ToListAsync());
    }
}
