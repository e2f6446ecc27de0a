/*
 * Copies a drug record from the external service's DTO shape into the domain
 * `ЛекарственныйПрепаратDto`. `Map` is an extension method, so callers write `external.Map()`. It
 * moves each field across by assignment and builds no other state.
 */
using Costs.Domain.ЛекарственныеПрепараты;
using System;
using System.Globalization;
using System.Linq;

namespace Costs.ClientApi.ExternalServices.Services
{
	public static class ЛекарственныйПрепаратExternalDtoMapper
	{
		/// <summary>
		/// Assigns each field one to one, except that `КоличествоПотребительскихЕдиниц` lands in
		/// `SumaryPackagingQuantity`. The interchangeability groups are rebuilt rather than
		/// assigned.
		/// </summary>
		public static ЛекарственныйПрепаратDto Map(this ЛекарственныйПрепаратExternalDto x)
		{
			// When the source has no `ГруппыВзаимозаменяемости`, the target gets null, not an
			// empty list. Otherwise each source group is wrapped in a new
			// `ГруппаВзаимозаменяемостиСЛекарствами`, so the result holds domain objects and not
			// the external group items.
			var result = new ЛекарственныйПрепаратDto()
			{
				КодМНН = x.КодМНН,
				ВнешнийКодМНН = x.ВнешнийКодМНН,
				КодТН = x.КодТН,
				ВнешнийКодТН = x.ВнешнийКодТН,
				НаименованиеМНН = x.НаименованиеМНН,
				ТорговоеНаименование = x.ТорговоеНаименование,
				ЯвляетсяЖНВЛП = x.ЯвляетсяЖНВЛП,
				ЛекарственнаяФорма = x.ЛекарственнаяФорма,
				ЗначениеДозировки = x.ЗначениеДозировки,
				НомерРегУдостоверения = x.НомерРегУдостоверения,
				ВладелецРегУдостоверения = x.ВладелецРегУдостоверения,
				Производитель = x.Производитель,
				СтранаПроизводителя = x.СтранаПроизводителя,
				НазваниеУпаковки = x.НазваниеУпаковки,
				КолвоУпаковкиПервичное = x.КолвоУпаковкиПервичное,
				КолвоУпаковкиВторичное = x.КолвоУпаковкиВторичное,
				SumaryPackagingQuantity = x.КоличествоПотребительскихЕдиниц,
				ПолнаяФормаДозировки = x.ПолнаяФормаДозировки,
				КомплектностьУпаковки = x.КомплектностьУпаковки,
				ЕдиницаИзмеренияДозировки = x.ЕдиницаИзмеренияДозировки,
				ПотребительскаяЕдиницаИзмерения = x.ПотребительскаяЕдиницаИзмерения,
				ДатаОбновленияРегУдостоверения = x.ДатаОбновленияРегУдостоверения,
				ВзаимозаменяемыеЛекарстваСмннКоды = x.ВзаимозаменяемыеЛекарстваСмннКоды,
				ШтрихкодAggregated = x.ШтрихкодAggregated,
				ВзаимозаменяемыеЛекарстваШтрихкоды = x.ВзаимозаменяемыеЛекарстваШтрихкоды,
				ГруппыВзаимозаменяемости = x.ГруппыВзаимозаменяемости?.Select(c=>
					new ГруппаВзаимозаменяемостиСЛекарствами(c)).ToList(),
			};

			return result;
		}

		private static decimal? ParsePrice(string x)
		{
			if (string.IsNullOrWhiteSpace(x)) return null;

			if (decimal.TryParse(
				x.Replace(",", "").Replace(" ", ""),
				NumberStyles.Number,
				CultureInfo.InvariantCulture, out var result))
				return result;

			return null;
		}
	}
}
