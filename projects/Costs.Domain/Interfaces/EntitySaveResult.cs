/*
 * Wraps a save outcome as a saved entity plus its validation result.
 */
using Mirivex.Domain;

namespace Costs.Domain.Interfaces
{
    public class EntitySaveResult<T> where T : IVersionedEntity
    {
        public T Entity { get; set; }

        public Mirivex.Clr.Standard.ValidationResult ValidationResult { get; set; }

        /// <summary>
        /// Success pairs the entity with a fresh, empty validation result.
        /// </summary>
        public static EntitySaveResult<T> Success(T entity)
        {
            return new EntitySaveResult<T>
            {
                Entity = entity,
                ValidationResult = new Mirivex.Clr.Standard.ValidationResult()
            };
        }

        /// <summary>
        /// Entity stays null here, so callers must read ValidationResult first.
        /// </summary>
        public static EntitySaveResult<T> Fail(Mirivex.Clr.Standard.ValidationResult validationResult)
        {
            return new EntitySaveResult<T>
            {
                ValidationResult = validationResult
            };
        }
    }
}
