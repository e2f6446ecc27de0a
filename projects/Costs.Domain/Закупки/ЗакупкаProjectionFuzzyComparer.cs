/*
 * Scores how alike two purchase projections are. If neither both notices nor both contracts are
 * present, the score is 0 at once. If any required-field check returns true, the score is also 0.
 * Otherwise weighted extra fields are added and the builder works out the result. The three
 * normalized comparers are created once per instance and used on every call.
 */
using Costs.Domain.Utilities.NormalizedComparison;

namespace Costs.Domain.Закупки
{
	/// <summary>
	/// Производит нечеткое сравнение 2х объектов, учиывая точность сравниваемых объектов
	/// </summary>
	public class ЗакупкаProjectionFuzzyComparer
	{
		public float GetSimilarity(ЗакупкаEisProjection z1, ЗакупкаEisProjection z2)
		{
			// The nested ifs return 0 only when a notice is missing on one side and a contract is
			// also missing on one side; two projections that both have notices go on even if one
			// has no contract.
			if (z1.Извещение == null || z2.Извещение == null)
				if (z1.Контракт == null || z2.Контракт == null)
					return 0;
			var comparer = new ComparisonBuilder<ЗакупкаEisProjection>(z1, z2, new ComparisonBuilder<ЗакупкаEisProjection>.ComparersSuit
			{
				DecimalComparer = decimalComparer,
				StringComparer = stringComparer,
				DateTimeComparer = dateTimeComparer
			});
			//requirement fields:
			if (
				comparer.MandatoryIfNotEmpty(x => x.ИКЗ)
				|| comparer.MandatoryIfNotEmpty(x => x.Контракт?.ДатаЗаключения.Date)
				|| comparer.MandatoryIfNotEmpty(x => x.Контракт?.НомерКонтракта)
				|| comparer.MandatoryIfNotEmpty(x => x.Извещение?.ДатаПубликации?.Year)
				|| comparer.MandatoryIfNotEmpty(x => x.ЗаказчикRegnum)
				|| comparer.MandatoryIfNotEmpty(x => x.Контракт?.ПоставщикИнн)
				|| comparer.Mandatory(x => x.СпособЗакупки)
				|| comparer.MandatoryIfNotEmpty(x => x.Извещение?.НаименованиеОбъектаЗакупки)
				|| comparer.MandatoryIfNotEmpty(x => x.Извещение?.РеестровыйНомерЗакупки)
				|| comparer.MandatoryIfNotEmpty(x => x.Контракт?.РеестровыйНомерКонтракта)
			)
				return 0.0f;
			//extra fields:
			comparer.Add(x => x.Извещение?.ДатаПубликации, 100);
			// Most extra fields have weight 100; the end of the first stage and the basis for
			// signing have 10, and the performance security sum has 20.
			comparer.Add(x => x.Извещение?.Нмцк, 100);
			comparer.Add(x => x.Извещение?.СпецификацииСумма, 100);
			comparer.Add(x => x.Контракт?.КонецПервогоЭтапаИсполнения, 10);
			comparer.Add(x => x.Контракт?.ЦенаКонтракта, 100);
			comparer.Add(x => x.Контракт?.ОснованиеЗаключенияКонтракта, 10);
			comparer.Add(x => x.Контракт?.ПланОплатыСумма, 100);
			comparer.Add(x => x.Контракт?.СпецификацииСумма, 100);
			comparer.Add(x => x.Контракт?.СуммаОбеспеченияИсполнения, 20);
			// The score comes from the builder, based only on the fields added above.
			return comparer.CalcResult();
		}

		/// <summary>
		/// These comparers are handed to every ComparisonBuilder this instance creates.
		/// </summary>
		private StringNormalizedComparer stringComparer = new StringNormalizedComparer();
		private DecimalNormalizedComparer decimalComparer = new DecimalNormalizedComparer();
		private DateTimeNormalizedComparer dateTimeComparer = new DateTimeNormalizedComparer();
	}
}
