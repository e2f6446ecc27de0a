/*
 * Extends the dictionary contract with add, update and validate, each returning an
 * EntityActionResult; add and update can be told to ignore warnings.
 */
using Mirivex.Domain;

namespace Costs.Domain
{
    public interface IEntityService<T> : IEntityDictionaryService<T> where T : class, IEntity
    {
        EntityActionResult Add(T entity, bool ignoreWarnings = false);

        EntityActionResult Update(T entity, bool ignoreWarnings = false);

        EntityActionResult Validate(T entity);
    }
}
