/*
 * Maps the quantity-characteristic value entity, keeping its unit of measure and its value range
 * as embedded components in prefixed columns of the same table, next to one concrete value.
 */
using Costs.Domain.Характеристики;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	public class ЗначениеКоличественнойХарактеристикиЗакупкиMap : VersionedClassMap<ЗначениеКоличественнойХарактеристикиЗакупки>
	{
		public ЗначениеКоличественнойХарактеристикиЗакупкиMap()
		{
			Component(x => x.ЕдиницаИзмерения, c =>
			{
				c.Map(x => x.КодОКЕИ).Nullable();
				c.Map(x => x.Наименование).Nullable();
			}).ColumnPrefix("okei");
			Map(x => x.КонкретноеЗначение).Nullable().Column("ConcreteValue").Precision(29).Scale(11);
			Component(x => x.ДиапазонЗначений, c =>
			{
				// Precision 29 with scale 11 leaves 18 digits before the decimal point, the same
				// as ConcreteValue.
				c.Map(x => x.Min).Nullable().Precision(29).Scale(11);
				c.Map(x => x.Max).Nullable().Precision(29).Scale(11);
				c.Map(x => x.MinLimit).Nullable();
				c.Map(x => x.MaxLimit).Nullable();
			}).ColumnPrefix("range");
		}
	}
}
