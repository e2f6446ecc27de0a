/*
 * Maps the contract payment-plan entity to the PlanOplatiKontraktaNew table with Fluent
 * NHibernate. Scalar properties become columns, two value objects are flattened into the same row,
 * and four associations become optional foreign keys with named constraints.
 */
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;
using Costs.Domain.ПланыОплат;

namespace Costs.NH.Mappings
{
    public class ПланОплатыКонтрактаMap : VersionedClassMap<ПланОплатыКонтракта>
    {
        public ПланОплатыКонтрактаMap()
        {

            Table("PlanOplatiKontraktaNew");

            Map(x => x.Год);
            Map(x => x.Месяц).Nullable();
            Map(x => x.СуммаВРублях);

            Map(x => x.Примечание).Nullable();

            Map(x => x.ГодИзБюджета).Nullable();
            Map(x => x.СуммаВРубляхНацПроект).Nullable();
            Map(x => x.КодПоступления).Nullable();

            // The stage period is stored inline under Etap_-prefixed columns, and both dates may
            // be null, so a plan row can carry no stage period.
            Component(x => x.ЭтапKey, э =>
            {
                э.Map(x => x.StartDate).Nullable();
                э.Map(x => x.EndDate).Nullable();
            }).ColumnPrefix("Etap_");

            // An empty prefix stores the VAT fields under their own names. The VAT value is
            // nullable with precision 9, while the calculation method is not marked nullable.
            Component(z => z.НДС, c =>
            {
                c.Map(z => z.ЗначениеНДС).Precision(9).Nullable();
                c.Map(z => z.СпособРасчетаНДС);
            }).ColumnPrefix("");

            // ForeignKey only fixes the constraint names used in the generated schema, and each of
            // the four references is optional.
            References(x => x.КБК).Nullable().ForeignKey("FK_PlanOplatiKontraktaNew_KBK");
            References(x => x.Статья).Nullable().ForeignKey("FK_PlanOplatiKontraktaNew_Statya");
            References(x => x.ИсточникФинансирования).Nullable().ForeignKey("FK_PlanOplatiKontraktaNew_IstochnikFinansirovaniya");
            References(x => x.Подразделение).Nullable().ForeignKey("FK_PlanOplatiKontraktaNew_Podrazdelenie");

        }
    }
}
