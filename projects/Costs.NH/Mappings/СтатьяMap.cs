using Costs.Domain;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    /// <summary>
    /// Данные о статьях затрат
    /// </summary>
    /// <seealso cref="Mirivex.NHibernate.VersionedClassMap&lt;Costs.Domain.Статья&gt;" />
    public class СтатьяMap : VersionedClassMap<Статья>
    {
        /// <summary>
        /// Создает объект класса <see cref="СтатьяMap" />
        /// </summary>
        public СтатьяMap()
        {
            // The code must be unique across all cost items; saving a duplicate fails at the
            // database.
            Map(x => x.Код).Unique();
            // A null parent marks a top-level cost item, so the items form a tree.
            References(x => x.ГлавнаяСтатья).Nullable();
            Map(x => x.Описание).Nullable();
        }
    }
}
