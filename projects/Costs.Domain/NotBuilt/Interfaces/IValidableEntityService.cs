using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.Domain.Interfaces
{
    /// <summary>
    /// Its Validate shares the name and parameter of the base Validate but returns a different
    /// type, so the base one is reached by casting to IEntityService.
    /// </summary>
    public interface IValidableEntityService<T> : IEntityService<T> where T : class, IEntity
    {
        /// <summary>
        /// Возвращает сообщения валидации, которые нельзя отключить и которые всегда должны быть отображены перед сохранением. Имеют приоритет.
        /// </summary>
        ValidationResult Validate(T entity);
    }
}
