/*
 * Converts KTRU characteristic descriptions from two external sources into reference-book
 * elements. Each DTO copies its scalar fields into a new ХарактеристикаКТРУЭлементСправочника. It
 * then converts its list of values item by item through each value DTO's own ToЭлементСправочника,
 * so the two mapping paths differ only in which fields they fill.
 */
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Mirivex.Clr;
using System.Collections.Generic;
using System.Linq;

namespace Costs.ClientApi.ExternalServices.Services
{
	public class ХарактеристикаКТРУDTO
	{
		public string Код { get; set; }
		public string Наименование { get; set; }
		public string НаименованиеКакНаFtp { get; set; }
		public bool ОбязательнаКПрименению { get; set; }
		public ТипХарактеристики? Тип { get; set; }
		public ВидХарактеристики? Вид { get; set; }
		public ТипВыбораХарактеристики? ТипВыбора { get; set; }
		public List<ЗначениеХарактеристикиDTO> Значения { get; set; }

		/// <summary>
		/// Maps each external enum onto the matching reference-book enum by name. A null or
		/// unrecognised value gives null instead of throwing.
		/// </summary>
		public ХарактеристикаКТРУЭлементСправочника ToЭлементСправочника()
		{
			// Scalar fields are copied as they stand. The three enum fields are set afterwards
			// because each one needs its own switch.
			var dto = new ХарактеристикаКТРУЭлементСправочника()
			{
				Код = Код,
				Наименование = Наименование,
				НаименованиеКакНаFtp = НаименованиеКакНаFtp,
				ОбязательнаКПрименению = ОбязательнаКПрименению,
				Значения = Значения.WithEnumerable().Select(x => x.ToЭлементСправочника()).ToList(),
			};

			// For example, Тип = Количественная gives Количественная, while a null Тип reaches the
			// discard arm and leaves dto.Тип null.
			dto.Тип = Тип switch
			{
				ТипХарактеристики.Качественная => ТипХарактеристикиКачественнаяКоличественная.Качественная,
				ТипХарактеристики.Количественная => ТипХарактеристикиКачественнаяКоличественная.Количественная,
				_ => (ТипХарактеристикиКачественнаяКоличественная?)null
			};

			dto.Вид = Вид switch
			{
				ВидХарактеристики.Неизменяемая => ВидИзмененияХарактеристики.Неизменяемая,
				ВидХарактеристики.ИзменяемаяСОднимЗначением => ВидИзмененияХарактеристики.ИзменяемаяСОднимЗначением,
				ВидХарактеристики.ИзменяемаяСНесколькимиЗначениями => ВидИзмененияХарактеристики.ИзменяемаяСНесколькимиЗначениями,
				_ => (ВидИзмененияХарактеристики?)null
			};

			// Member names differ between the two enums, so the pairing is written out:
			// Единственный becomes ВыборОдногоЗначения and Неизменяемый becomes НетВыбора.
			dto.ТипВыбора = ТипВыбора switch
			{
				ТипВыбораХарактеристики.Множественный => ТипВыбораЗначенийХарактеристики.МножественныйВыбор,
				ТипВыбораХарактеристики.Единственный => ТипВыбораЗначенийХарактеристики.ВыборОдногоЗначения,
				ТипВыбораХарактеристики.Неизменяемый => ТипВыбораЗначенийХарактеристики.НетВыбора,
				_ => (ТипВыбораЗначенийХарактеристики?)null
			};

			return dto;
		}
	}

	public class ХарактеристикаКТРУизПоискаХарактеристикDTO
	{
		public bool MultipleCodes { get; set; }
		public string Code { get; set; }
		public string Name { get; set; }
		public bool IsSelectable { get; set; }
		/// <summary>
		/// Each value is converted with its own ToЭлементСправочника, the same way the Значения
		/// list is handled in the other DTO.
		/// </summary>
		public List<ЗначениеХарактеристикиКТРУизПоискаХарактеристикDTO> Values { get; set; }

		/// <summary>
		/// Carries only code, name and values. MultipleCodes and IsSelectable are not copied, and
		/// the type, kind and selection mode stay unset.
		/// </summary>
		public ХарактеристикаКТРУЭлементСправочника ToЭлементСправочника()
		{
			var result = new ХарактеристикаКТРУЭлементСправочника()
			{
				Код = Code,
				Наименование = Name,
				Значения = Values.WithEnumerable().Select(x => x.ToЭлементСправочника()).ToList(),
			};

			return result;
		}
	}

}
