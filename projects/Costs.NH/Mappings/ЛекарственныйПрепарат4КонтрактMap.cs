/*
 * Maps the contract drug entity column by column instead of through the shared drug helper. It
 * covers the МНН and trade-name codes, the dosage, the registration certificate, the manufacturer
 * and its country, the packaging and the change-reason code. Most columns are marked nullable. The
 * ЖНВЛП flag, the dosage value and the two packaging counts are mapped without that call.
 */
using Costs.Domain;
using Costs.Domain.ЛекарственныеПрепараты;
using Mirivex.NHibernate;

namespace Costs.NH.Mappings
{
	public class ЛекарственныйПрепарат4КонтрактMap : VersionedClassMap<ЛекарственныйПрепарат4Контракт>
	{
		public ЛекарственныйПрепарат4КонтрактMap()
		{
			Map(z => z.DrugTradeNameSid).Nullable();
			Map(x => x.КодМНН).Nullable();
			Map(x => x.НаименованиеМНН).Nullable();
			Map(x => x.ВнешнийКодМНН).Nullable();
			Map(x => x.ЯвляетсяЖНВЛП);
			Map(x => x.ВнешнийКодТН).Nullable();
			Map(x => x.КодТН).Nullable();
			Map(x => x.ТорговоеНаименование).Nullable();
			Map(x => x.ЛекарственнаяФорма).Nullable();
			// Uses an explicit column name, okeiKodOKEI, with the length capped at 10 characters.
			Map(x => x.ЕдиницаИзмеренияДозировкиКодОКЕИ).Nullable().Column("okeiKodOKEI").Length(10);
			Map(x => x.ЗначениеДозировки);
			Map(x => x.НомерРегУдостоверения).Nullable();
			Map(x => x.ВладелецРегУдостоверения).Nullable();
			Map(x => x.ДатаОбновленияРегУдостоверения).Nullable();
			Map(x => x.Производитель).Nullable();
			// Country code and name are an embedded component, stored as country-prefixed columns
			// in this table.
			Component(z => z.СтранаПроизводителя, c =>
			{
				c.Map(z => z.Код).Nullable();
				c.Map(z => z.Наименование).Nullable();
			}).ColumnPrefix("country");
			Map(x => x.НазваниеУпаковки).Nullable();
			Map(x => x.КолвоУпаковкиПервичное);
			Map(x => x.КолвоУпаковкиВторичное);
			// Precision 22 with scale 11 leaves only 11 digits before the decimal point.
			Map(x => x.SumaryPackagingQuantity).Nullable().Precision(22).Scale(11);
			Map(x => x.ПолнаяФормаДозировки).Nullable();
			Map(x => x.КомплектностьУпаковки).Nullable();
			Map(x => x.ПричинаИзмененияCode).Nullable();
		}
	}
}
