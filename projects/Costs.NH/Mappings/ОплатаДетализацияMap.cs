/*
 * Maps a payment breakdown line: budget code and article strings with fixed maximum lengths, a
 * money sum, and optional references to a funding source and a department, each with a named
 * foreign key.
 */
using Costs.Domain;
using Costs.Domain.Справочники;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using FluentNHibernate.Mapping;

namespace Costs.NH.Mappings
{
    public class ОплатаДетализацияMap : ClassMap<ОплатаДетализация>
    {
        public ОплатаДетализацияMap()
        {
            Id(x => x.Id);
            Map(x => x.КБК).Nullable().Length(20);
            Map(x => x.Статья).Nullable().Length(3);
            // Precision 12 with scale 2 allows ten digits before the point and two after, so the
            // largest value is 9999999999.99.
            Map(x => x.Сумма).Scale(2).Precision(12);
            // ForeignKey only names the constraint in generated schema. Nullable lets a line exist
            // without a funding source or department.
            References(x => x.ИФ).Nullable().ForeignKey("FK_oplatadetal_IstochnikFinansirovaniya");
            References(x => x.Подразделение).Nullable().ForeignKey("Fk_oplatadetal_Podrazdelenie");
        }
    }
}
