/*
 * Maps the special payment plan to table PlanOplatiOsobojPPG: the year and total amount become
 * columns, and the budget code, article, funding source and department are optional many-to-one
 * links.
 */
using Costs.Domain.ПГ;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;
using System;

namespace Costs.NH.Mappings.ПГ
{
    /// <summary>
    /// Класс для хранения данных о планах оплат ппг особой
    /// </summary>
    public class ПланОплатыОсобойППГMap : VersionedClassMap<ПланОплатыОсобойППГ>
    {
        /// <summary>
        /// конструктор
        /// </summary>
        public ПланОплатыОсобойППГMap()
        {
            Table("PlanOplatiOsobojPPG");

            // The named index on the year column supports lookups of plans by year.
            Map(x => x.Год).Index("PlanOplatiOsobojPPG_god");
            Map(x => x.ОбщаяСумма);
            // Nullable lets a plan be saved without this link, and ForeignKey names the constraint
            // in the generated schema.
            References(x => x.КБК).Nullable().ForeignKey("FK_PlanOplatiOsobojPPG_KBK");
            References(x => x.Статья).Nullable().ForeignKey("FK_PlanOplatiOsobojPPG_Statya");
            References(x => x.ИсточникФинансирования).Nullable().ForeignKey("FK_PlanOplatiOsobojPPG_IstochnikFinansirovaniya");
            References(x => x.Подразделение).ForeignKey("FK_PlanOplatiOsobojPPG_Podrazdelenie").Nullable();
        }
    }
}
