/*
 * Maps the payment plan entity to the PlanOplatiZakupki table: year and budget amount columns with
 * their own indexes, an ASCII stage code, four optional many-to-one references with named foreign
 * keys, and a twelve-month amount component stored in the same table. MonthlyAmountMap supplies
 * the column layout that the Component call picks up for MonthlyAmount.
 */
using Costs.Domain.ПланыОплат;
using FluentNHibernate;
using FluentNHibernate.Mapping;
using Mirivex.NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using Costs.Domain.Справочники;
using Costs.Domain.Контракты;

namespace Costs.NH.Mappings
{
    public class ПланОплатыЗакупкиMap : VersionedClassMap<ПланОплатыЗакупки>
    {
        public ПланОплатыЗакупкиMap()
        {
            Table("PlanOplatiZakupki");

            // The index name is built from the table name, giving PlanOplatiZakupki_god; the same
            // pattern gives PlanOplatiZakupki_byudget below.
            Map(x => x.Год)
                .Index(string.Format("{0}_god", "PlanOplatiZakupki"));

            Map(x => x.ОплатаИзБюджетаНаГод)
                .Nullable()
                .Index(string.Format("{0}_byudget", "PlanOplatiZakupki"));

            // CustomSqlType replaces the generated column type, so the ASCII character set and
            // NULL default come from this string rather than from Length.
            Map(x => x.ЭтапCode)
                .Nullable()
                .Length(29)
                .CustomSqlType("varchar(29) CHARACTER SET 'ascii'  NULL DEFAULT NULL");

            // Each foreign key name follows FK_<table>_<target>, for example
            // FK_PlanOplatiZakupki_KBK.
            References(x => x.Подразделение)
                .Nullable()
                .ForeignKey(string.Format("FK_{0}_Podrazdelenie", "PlanOplatiZakupki"));

            References(x => x.КБК)
                .Nullable()
                .ForeignKey(string.Format("FK_{0}_KBK", "PlanOplatiZakupki"));

            References(x => x.Статья)
                .Nullable()
                .ForeignKey(string.Format("FK_{0}_Statya", "PlanOplatiZakupki"));

            References(x => x.ИсточникФинансирования)
                .Nullable()
                .ForeignKey(string.Format("FK_{0}_IstochnikFinansirovaniya", "PlanOplatiZakupki"));

            Component(x => x.MonthlyAmount);
        }
    }

    public class MonthlyAmountMap : ComponentMap<MonthlyAmount>
    {
        public MonthlyAmountMap()
        {
            Map(x => x.Month1);
            Map(x => x.Month2);
            Map(x => x.Month3);
            Map(x => x.Month4);
            Map(x => x.Month5);
            Map(x => x.Month6);
            Map(x => x.Month7);
            Map(x => x.Month8);
            Map(x => x.Month9);
            Map(x => x.Month10);
            Map(x => x.Month11);
            Map(x => x.Month12);
        }
    }
}
