/*
 * Maps ДопСоглашение for NHibernate with five scalar columns, three of them allowed to be null.
 */
using Costs.Domain.Контракты;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
    public class ДопСоглашениеMap : VersionedClassMap<ДопСоглашение>
    {
        public ДопСоглашениеMap()
        {
            // Creates a named index on ДатаЗаключения in the generated schema.
            Map(x => x.ДатаЗаключения).Index("DopSoglashenie_DataZaklyucheniya");
            Map(x => x.Номер).Nullable();
            Map(x => x.Описание).Nullable();
            Map(x => x.Сумма);
            Map(x => x.ПричинаИзмененияКонтракта).Nullable();
        }
    }
}
