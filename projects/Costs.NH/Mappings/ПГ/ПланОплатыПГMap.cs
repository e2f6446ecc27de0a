/*
 * Maps the regular payment plan to table PlanOplatiPG in the same shape as the special-plan
 * mapping: an indexed year, a total amount and four optional many-to-one links.
 */
using Costs.Domain.ПГ;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;
using System;

namespace Costs.NH.Mappings.ПГ
{
    /// <summary>
    /// Класс для хранения данных о планах оплат ППГ
    /// </summary>
    public class ПланОплатыПГMap : VersionedClassMap<ПланОплатыПГ>
    {
        /// <summary>
        /// конструктор
        /// </summary>
        public ПланОплатыПГMap()
        {
            Table("PlanOplatiPG");

            Map(x => x.Год).Index("PlanOplatiPG_god");
            Map(x => x.ОбщаяСумма);
            References(x => x.КБК).Nullable().ForeignKey("FK_PlanOplatiPG_KBK");
            References(x => x.Статья).Nullable().ForeignKey("FK_PlanOplatiPG_Statya");
            References(x => x.ИсточникФинансирования).Nullable().ForeignKey("FK_PlanOplatiPG_IstochnikFinansirovaniya");
            // No ForeignKey name is given here, so the constraint for the department link takes
            // the name NHibernate generates.
            References(x => x.Подразделение).Nullable();
        }
    }
}
