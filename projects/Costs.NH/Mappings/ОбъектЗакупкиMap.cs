/*
 * Maps ОбъектЗакупки to the ZaprosCen_ObjektZakupki table. The unit of measure is embedded as
 * prefixed columns, and the entity owns a cascaded collection of characteristics keyed by
 * ZaprosCen_ObjektZakupkiId.
 */
using System.Linq;
using System.Linq.Expressions;
using Costs.Domain;
using Costs.Domain.Закупки;
using FluentNHibernate.Mapping;
using NHibernate.UserTypes;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	public class ОбъектЗакупкиMap : VersionedClassMap<ОбъектЗакупки>
	{
		public ОбъектЗакупкиMap()
		{
			Table("ZaprosCen_ObjektZakupki");
			Map(x => x.Наименование).Nullable().Length(4000);
			// Precision 29 with scale 11 leaves 18 digits before the decimal point, so the largest
			// value is 999999999999999999.99999999999.
			Map(x => x.Количество).Nullable().Scale(11).Precision(29);
			Map(x => x.КлассификаторКода);
			Map(x => x.ОКПД2_КТРУ).Nullable();
			Map(x => x.Order);
			Component(z => z.ЕдиницаИзмерения, c =>
			{
				c.Map(z => z.КодОКЕИ).Nullable();
				c.Map(z => z.Наименование).Nullable();
			}).ColumnPrefix("okei");
			HasMany(x => x.Характеристики).AsBag().KeyColumn("ZaprosCen_ObjektZakupkiId").Cascade.AllDeleteOrphan().BatchSize(10).ForeignKeyConstraintName("FK_Harakteristika_ZaprosCen_ObjektZakupki");
		}
	}
}
