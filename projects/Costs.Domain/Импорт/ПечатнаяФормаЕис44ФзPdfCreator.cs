/*
 * Turns the parsed data of a 44-FZ EIS print form into a draft Закупка. ToЧерновик finds the
 * customer among the given customers by INN and KPP, fills a Контракт from the header fields, and
 * adds an execution stage and a supplier record. It then converts each specification row through
 * ToСпецификация. Tax numbers are compared only by their digits. A missing customer, or an unknown
 * item type, VAT rate or unit string, raises ПечатнаяФормаЕис44ФзPdfException. A supplier missing
 * from the directory is not an error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using static Costs.Domain.Требования;
using Mirivex.Domain;

namespace Costs.Domain.Импорт;

public static class ПечатнаяФормаЕис44ФзPdfCreator
{
	public static Закупка ToЧерновик(
		ПечатнаяФормаЕис44ФзData source,
		IEnumerable<Заказчик> заказчики,
		IEnumerable<Поставщик> поставщики,
		СпособЗакупки способЗакупки)
	{
		if (source == null)
			throw new ArgumentNullException(nameof(source));

		// Both INN and KPP must match after normalization. SingleOrDefault throws
		// InvalidOperationException if two customers match. A null KPP normalizes to an empty
		// string, so it matches another null or empty KPP.
		var заказчик = заказчики.SingleOrDefault(x =>
			EqualTaxNumber(x.ИНН, source.ИннЗаказчика)
			&& EqualTaxNumber(x.КПП, source.КппЗаказчика));

		if (заказчик == null)
			throw new ПечатнаяФормаЕис44ФзPdfException(
				$"Заказчик с указанными ИНН и КПП не найден в справочнике.");

		var контракт = new Контракт
		{
			РеестровыйНомерКонтракта = source.РеестровыйНомерКонтракта,
			НомерДоговора = source.НомерКонтракта,
			ДатаЗаключения = source.ДатаЗаключения,
			ПредметКонтракта = source.ПредметКонтракта,
			ЯвноУказаннаяНачальнаяСуммаДоговора = source.ЦенаКонтракта,
			ИКЗДляПрямогоДоговора = source.Икз
		};

		// The stage is added only when both dates are present, so a single date is silently
		// dropped.
		if (source.ДатаНачалаИсполненияКонтракта.HasValue
			&& source.ДатаОкончанияИсполненияКонтракта.HasValue)
		{
			контракт.ЭтапыИсполнения.Add(
				new ЭтапИсполненияВКонтракте
				{
					StartDate = source.ДатаНачалаИсполненияКонтракта,
					EndDate = source.ДатаОкончанияИсполненияКонтракта
				});
		}

		// FindSupplier may return null, and a supplier is still added in that case, built from the
		// print-form name.
		контракт.Поставщики.Add(ToПоставщикВКонтракте(source,
			FindSupplier(source, поставщики)));

		foreach (var item in source.Спецификации)
			контракт.AddСпецификация(ToСпецификация(item));

		return new Закупка(способЗакупки, заказчик, контракт);
	}

	private static Поставщик? FindSupplier(
		ПечатнаяФормаЕис44ФзData source,
		IEnumerable<Поставщик> поставщики)
	{
		// For an individual only INN is compared; for every other type both INN and KPP must
		// match. More than one match makes SingleOrDefault throw.
		if (source.ТипПоставщика == ТипПоставщикаПечатнойФормы.ФизическоеЛицо)
			return поставщики.SingleOrDefault(x =>
				EqualTaxNumber(x.ИНН, source.ИннПоставщика));

		return поставщики.SingleOrDefault(x =>
			EqualTaxNumber(x.ИНН, source.ИннПоставщика)
			&& EqualTaxNumber(x.КПП, source.КппПоставщика));
	}

	private static ПоставщикВКонтракте ToПоставщикВКонтракте(
		ПечатнаяФормаЕис44ФзData source,
		Поставщик? supplier)
	{
		var result = supplier == null
			? new ПоставщикВКонтракте(source.НаименованиеПоставщика)
			: new ПоставщикВКонтракте(supplier);

		// These assignments overwrite whatever the constructor set, even for a directory supplier,
		// so the contract keeps the print-form values.
		result.Наименование = source.НаименованиеПоставщика;
		result.ИНН = source.ИннПоставщика;
		result.КПП = source.КппПоставщика;
		// Any type other than an individual maps to a legal entity.
		result.ТипОрганизации = source.ТипПоставщика
			== ТипПоставщикаПечатнойФормы.ФизическоеЛицо
				? ТипОрганизацииПоставщика.ФизическоеЛицо
				: ТипОрганизацииПоставщика.ЮридическоеЛицо;
		result.ИП = source.ИндивидуальныйПредприниматель;

		return result;
	}

	public static СпецификацияКонтракта ToСпецификация(
		ПечатнаяФормаЕис44ФзСпецификацияData source)
	{
		if (source == null)
			throw new ArgumentNullException(nameof(source));

		var ktru = source.КодПозиции.Length > "00.00.00.000".Length;

		return new СпецификацияКонтракта
		{
			Описание = source.Наименование,
			ТипОбъектаЗакупки = ParseТип(source.Тип),
			КлассификаторКода = ktru
				? КлассификаторКода.КТРУ
				: КлассификаторКода.ОКПД2,
			КТРУ = ktru ? source.КодПозиции : null,
			ОКПД = ktru ? null : source.КодПозиции,
			Количество = source.Количество,
			ЕдиницаИзмерения = ParseЕдиницаИзмерения(source.ЕдиницаИзмерения),
			ЦенаЗаЕдиницу = source.ЦенаЕдиницы,
			Сумма = source.Сумма,
			СтавкаНДС = ParseНдс(source.СтавкаНдс)
		};
	}

	private static ТипОбъектаЗакупки ParseТип(string value)
	{
		// Matching is exact and case-sensitive, so "товар" throws.
		return value switch
		{
			"Товар" => ТипОбъектаЗакупки.Товар,
			"Работа" => ТипОбъектаЗакупки.Работа,
			"Услуга" => ТипОбъектаЗакупки.Услуга,
			_ => throw new ПечатнаяФормаЕис44ФзPdfException(
				$"Неизвестный тип объекта закупки: {value}")
		};
	}

	private static СтавкиНДС ParseНдс(string value)
	{
		// Only these literal strings are accepted, so "20 %" with a space throws.
		return value switch
		{
			"Без НДС" => СтавкиНДС.БезНДС,
			"0%" => СтавкиНДС._0,
			"5%" => СтавкиНДС._5,
			"7%" => СтавкиНДС._7,
			"10%" => СтавкиНДС._10,
			"18%" => СтавкиНДС._18,
			"20%" => СтавкиНДС._20,
			"22%" => СтавкиНДС._22,
			_ => throw new ПечатнаяФормаЕис44ФзPdfException(
				$"Неизвестная ставка НДС: {value}")
		};
	}

	private static ЕдиницаИзмерения ParseЕдиницаИзмерения(string value)
	{
		return value switch
		{
			"Штука (ШТ)" => ЕдиницаИзмерения.Штука,
			"Упаковка (упак)" => ЕдиницаИзмерения.Упаковка,
			"Условная единица (усл. ед)" => new ЕдиницаИзмерения(876, "Условная единица"),
			_ => throw new ПечатнаяФормаЕис44ФзPdfException(
				$"Единица измерения не найдена в справочнике: {value}")
		};
	}

	private static bool EqualTaxNumber(string? left, string? right)
	{
		// For example, "7701-234567" equals "7701234567", and null equals an empty string.
		return NormalizeTaxNumber(left) == NormalizeTaxNumber(right);
	}

	private static string NormalizeTaxNumber(string? value)
	{
		// char.IsDigit also accepts non-ASCII Unicode decimal digits, and those are kept as well.
		return new string((value ?? string.Empty).Where(char.IsDigit).ToArray());
	}
}
