using Mirivex.Domain;

namespace Costs.Domain
{
    /// <summary>
    /// Базовый класс для многоверсионных сущностей. Используется для работы с комбинированным поиском
    /// </summary>
    public class DBVersionEntity
    {
        /// <summary>
        /// Nullable, so an entity may carry no version at all.
        /// </summary>
        public virtual int? Version { get; set; }
    }
}
