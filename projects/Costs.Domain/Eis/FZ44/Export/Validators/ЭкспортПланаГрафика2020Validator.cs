/*
 * Validates a 2020-format procurement schedule before export in two phases. Critical checks that
 * the parameters, schedule and customer are present throw, and the public Validate turns any
 * exception, from them or from later checks, into a single error on the schedule, so the caller
 * gets a result instead of an exception. Only when they pass do the non-critical checks run. Each
 * of these appends errors or warnings to one shared result: customer data, exported positions,
 * special purchases, change reasons and duplicate registry numbers.
 */
namespace Costs.Eis.FZ44.Export.Validators
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text.RegularExpressions;
	using Costs.Decree.Dictionary;
	using Costs.Domain;
	using Costs.Domain.Закупки;
	using Costs.Domain.ПГ20;
	using Costs.Eis.FZ44.Export.XmlGenerators.ПГ20;
	using JetBrains.Annotations;
	using Mirivex.Clr;
	using Mirivex.Domain;

	/// <summary>
	/// Валидатор плана-графика версии 2020
	/// </summary>
	public static class ЭкспортПланаГрафика2020Validator
	{
		/// <summary>
		/// Провалидировать
		/// </summary>
		/// <param name="параметры">Параметры выгрузки версии 2020</param>
		/// <returns>Результат валидации</returns>
		public static ValidationFailsResult Validate([NotNull] ПараметрыВыгрузкиПланаГрафика2020 параметры)
		{
			try
			{
				return InnerValidate(параметры);
			}
			catch (Exception ex)
			{
				var result = new ValidationFailsResult();
				// ПланГрафик is read null-conditionally because this branch also handles missing
				// parameters, and the error then has no entity. Anything the non-critical checks
				// found before the exception is discarded with their result.
				result.AddEntityError(параметры?.ПланГрафик, ex.Message);
				return result;
			}
		}

		/// <summary>
		/// Валидировать
		/// </summary>
		/// <param name="параметры">Параметры выгрузки</param>
		/// <returns>Результат валидации</returns>
		private static ValidationFailsResult InnerValidate(ПараметрыВыгрузкиПланаГрафика2020 параметры)
		{
			// The critical checks must come first, because the non-critical ones dereference
			// ПланГрафик and its Заказчик without null checks.
			ValidateCritical(параметры);
			return ValidateNotCritical(параметры);
		}

		/// <summary>
		/// Представлена критическая валидация
		/// </summary>
		/// <param name="параметры">Параметры выгрузки</param>
		private static void ValidateCritical(ПараметрыВыгрузкиПланаГрафика2020 параметры)
		{
			if (параметры == null)
			{
				throw new Exception("Не указаны параметры выгрузки");
			}

			if (параметры.ПланГрафик == null)
			{
				throw new Exception("Не указан план-график");
			}

			if (параметры.ПланГрафик.Заказчик == null)
			{
				throw new Exception("Необходимо указать заказчика");
			}
		}

		/// <summary>
		/// Представлена валидация, которая не влияет на выгрузку, но вывести ошибку бывает полезно для информированности пользователя
		/// </summary>
		/// <param name="параметры">Параметры выгрузки версии 2020 года</param>
		/// <returns>Результат валидации</returns>
		private static ValidationFailsResult ValidateNotCritical(ПараметрыВыгрузкиПланаГрафика2020 параметры)
		{
			var result = new ValidationFailsResult();
			ValidateЗаказчиков(параметры.ПланГрафик, result);
			ValidateПозиции(параметры, result);
			ValidateИтоговыеПозиции(параметры.ПланГрафик.ОсобыеЗакупки, result);
			ValidateИзменения(параметры, result);
			ValidateУникальностьУникальныхНомеровПозицийИОсобыхЗакупок(параметры.ПланГрафик, result);
			return result;
		}

		/// <summary>
		/// Проверка уникальности уникальных номеров позиций и особых закупок
		/// </summary>
		/// <param name="tenderPlan">План-график</param>
		private static void ValidateУникальностьУникальныхНомеровПозицийИОсобыхЗакупок(ПланГрафикЗакупок tenderPlan, ValidationFailsResult result)
		{
			ValidateУникальностьУникальныхНомеровПозиций(tenderPlan, result);
			ValidateУникальностьУникальныхНомеровОсобыхЗакупок(tenderPlan, result);
		}

		/// <summary>
		/// Проверка уникальности уникальных номеров особых закупок
		/// </summary>
		/// <param name="tenderPlan">План-график</param>
		private static void ValidateУникальностьУникальныхНомеровОсобыхЗакупок(ПланГрафикЗакупок tenderPlan, ValidationFailsResult result)
		{
			// Blank numbers are skipped and the rest are grouped by registry number. Skip(1).Any()
			// keeps only groups with two or more members. The first item of a group is the
			// reference: if three purchases share one number, the second and third each get an
			// error that names the first.
			foreach (var igroup in tenderPlan.ОсобыеЗакупки.Where(x => !string.IsNullOrEmpty(x.РеестровыйНомер)).GroupBy(x => x.РеестровыйНомер).Where(x => x.Skip(1).Any()))
			{
				var firstPosition = igroup.First();
				foreach (var position in igroup.Skip(1))
				{
					result.AddEntityError(position, "Для особых закупок ({0}) и ({1}) указаны одинаковые уникальные номера ({2})", firstPosition.ToStringСТипом(), position.ToStringСТипом(), firstPosition.РеестровыйНомер);
				}
			}
		}

		/// <summary>
		/// Проверка уникальности уникальных номеров позиций
		/// </summary>
		/// <param name="tenderPlan">План-график</param>
		private static void ValidateУникальностьУникальныхНомеровПозиций(ПланГрафикЗакупок tenderPlan, ValidationFailsResult result)
		{
			// This uses the same grouping as for special purchases, but the messages name
			// positions by object name instead of ToStringСТипом.
			foreach (var igroup in tenderPlan.Позиции.Where(x => !string.IsNullOrEmpty(x.РеестровыйНомер)).GroupBy(x => x.РеестровыйНомер).Where(x => x.Skip(1).Any()))
			{
				var firstPosition = igroup.First();
				foreach (var position in igroup.Skip(1))
				{
					result.AddEntityError(position, "Для позиций \"{0}\" и \"{1}\" указаны одинаковые уникальные номера ({2})", firstPosition.НаименованиеОбъектаЗакупки, position.НаименованиеОбъектаЗакупки, firstPosition.РеестровыйНомер);
				}
			}
		}

		/// <summary>
		/// Выполнить валидацию изменений
		/// </summary>
		/// <param name="параметры">Параметры</param>
		/// <param name="result">Результат</param>
		private static void ValidateИзменения(ПараметрыВыгрузкиПланаГрафика2020 параметры, ValidationFailsResult result)
		{
			// Change reasons are checked only when changes are exported.
			if (!параметры.ВыгружатьИзменения)
			{
				return;
			}

			foreach (var позиция in параметры.РеальноВыгружаемыеПозиции)
			{
				var noРеестровыйНомер = string.IsNullOrWhiteSpace(позиция.РеестровыйНомер);
				// An error needs all three conditions: changes are exported for this position, it
				// already has a registry number, and no reason is set. A missing
				// ИнформацияОбИзменении counts as no reason.
				if (параметры.ВыгружатьИзмененияДляППГ(позиция) && !noРеестровыйНомер && позиция.ИнформацияОбИзменении?.ПричинаВнесенияИзменений == null)
				{
					result.AddEntityError(позиция, $"Для выгрузки изменений необходимо указать причину внесения изменений");
				}
			}
		}

		/// <summary>
		/// Провалидировать позиции
		/// </summary>
		/// <param name="параметры">Параметры</param>
		/// <param name="result">Результат</param>
		private static void ValidateПозиции(ПараметрыВыгрузкиПланаГрафика2020 параметры, ValidationFailsResult result)
		{
			// The specification counts as empty only when the exported positions carry no OKPD2
			// codes at all and the schedule has no special purchases. Either one alone is enough
			// to pass.
			if (!параметры.РеальноВыгружаемыеПозиции.SelectMany(x => x.ОКПД2).Any() && !параметры.ПланГрафик.ОсобыеЗакупки.Any())
			{
				result.AddEntityError(параметры.ПланГрафик, "Пустая спецификация плана-графика");
			}

			// Only positions actually being exported are checked here, unlike the uniqueness
			// check, which covers all of ПланГрафик.Позиции.
			foreach (var позиция in параметры.РеальноВыгружаемыеПозиции)
			{
				ValidateПозиция(result, позиция);
			}
		}

		/// <summary>
		/// Провалидировать позицию
		/// </summary>
		/// <param name="result">Результат валидации</param>
		/// <param name="позиция">Позиция</param>
		private static void ValidateПозиция(ValidationFailsResult result, ПозицияПланаГрафикаЗакупок позиция)
		{
			if (string.IsNullOrWhiteSpace(позиция.НаименованиеОбъектаЗакупки))
			{
				result.AddEntityError(позиция, "Нужно указать название позиции");
			}

			// The organizer is required only for the organizer role in joint tenders. A missing
			// registry code is reported against the organizer entity, not the position.
			if (позиция.СовместныеТорги == СовместныеТорги.Организатор)
			{
				if (позиция.ОрганизаторТоргов == null)
				{
					result.AddEntityError(позиция, "Нужно указать организатора торгов");
				}
				else if (string.IsNullOrWhiteSpace(позиция.ОрганизаторТоргов.РеестровыйНомерВСПЗ))
				{
					result.AddEntityError(позиция.ОрганизаторТоргов, "Нужно указать уникальный учетный номер организатора торгов (код в СПЗ)");
				}
			}

			if (позиция.ЦентрализованнаяЗакупка && позиция.УполномоченнаяОрганизацияЦентрализованнойЗакупки == null)
			{
				result.AddEntityError(позиция, "Нужно указать уполномоченную организацию централизованной закупки");
			}

			ValidateОкпд2ИлиКтру(result, позиция);

			// Numbers outside 1..999 are only a warning and do not block export: 0 or 1000 warn,
			// while 1 and 999 pass.
			if (позиция.Номер < 1 || позиция.Номер > 999)
			{
				result.AddEntityWarning(позиция, "Номер закупки в плане-графике может принимать значения от 001 до 999 (Приказ №422 от 29.06.2015)");
			}
		}

		/// <summary>
		/// Проверить ОКПД2 или КТРУ
		/// </summary>
		/// <param name="result">Результат валидации</param>
		/// <param name="позиция">Позиция</param>
		private static void ValidateОкпд2ИлиКтру(ValidationFailsResult result, ПозицияПланаГрафикаЗакупок позиция)
		{
			if (позиция.ОКПД2 == null || позиция.ОКПД2.IsEmpty())
			{
				result.AddEntityError(позиция, "Не указан ОКПД2 в позиции " + позиция.Икз);
			}

			// Each OKPD2 code is validated at the fifth level, and its failures are merged under
			// the position.
			foreach (var item in позиция.ОКПД2)
			{
				result.AddFromAnotherValidationResult(позиция, item.Код.ValidateОКПД2ForExport(ОКПДLevel.Пятый));
			}

			// Codes are grouped by value, and any code that appears more than once gives a single
			// error for the position, however many duplicates there are.
			if (позиция.ОКПД2.GroupBy(x => x.Код).Any(x => x.Several()))
			{
				result.AddEntityError(позиция, "Указаны дублированные позиции ОКПД2. Объедините или удалите лишние позиции ОКПД2");
			}
		}

		/// <summary>
		/// Провалидировать позиции
		/// </summary>
		/// <param name="итоговыеПозицииПоКбк">Итоговые позиции</param>
		/// <param name="result">Результат валидации</param>
		private static void ValidateИтоговыеПозиции(ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок> итоговыеПозицииПоКбк, ValidationFailsResult result)
		{
			// Special purchases get the same number-range warning and centralized-purchase check
			// as ordinary positions, but no OKPD2 or name checks.
			foreach (var позиция in итоговыеПозицииПоКбк)
			{
				if (позиция.Номер < 1 || позиция.Номер > 999)
				{
					result.AddEntityWarning(позиция, "Номер закупки в плане-графике может принимать значения от 001 до 999 (Приказ №422 от 29.06.2015)");
				}

				if (позиция.ЦентрализованнаяЗакупка && позиция.УполномоченнаяОрганизацияЦентрализованнойЗакупки == null)
				{
					result.AddEntityError(позиция, "Нужно указать уполномоченную организацию централизованной закупки");
				}
			}
		}

		/// <summary>
		/// Провалидировать заказчиков
		/// </summary>
		/// <param name="планГрафик">План-график</param>
		/// <param name="result">Результат валидации</param>
		private static void ValidateЗаказчиков(ПланГрафикЗакупок планГрафик, ValidationFailsResult result)
		{
			// The 18-digit registry number is required only when ВерсияЕИС is non-zero. A null
			// number is treated as empty and therefore fails.
			if (планГрафик.ВерсияЕИС != 0)
			{
				if (!Regex.IsMatch((планГрафик.РеестровыйНомер ?? string.Empty), @"^\d{18}$"))
				{
					result.AddEntityError(планГрафик.Заказчик, "Реестровый номер плана-графика невалидный");
				}
			}

			// OKTMO is optional, but when present it must be exactly 8 or 11 digits: 45000000
			// passes, while a 10-digit value or one with spaces fails.
			if (!string.IsNullOrEmpty(планГрафик.Заказчик.ОКТМО) && !Regex.IsMatch(планГрафик.Заказчик.ОКТМО, @"^\d{8}$|^\d{11}$"))
			{
				result.AddEntityError(планГрафик.Заказчик, "ОКТМО заказчика должен содержать 8 или 11 цифр");
			}

			if (!string.IsNullOrEmpty(планГрафик.Заказчик.ОКТМОППО) && !Regex.IsMatch(планГрафик.Заказчик.ОКТМОППО, @"^\d{8}$|^\d{11}$"))
			{
				result.AddEntityError(планГрафик.Заказчик, "ОКТМО ППО заказчика должен содержать 8 или 11 цифр");
			}

			// A missing contact-information object counts the same as a blank email, and likewise
			// for the phone below.
			if (string.IsNullOrWhiteSpace(планГрафик.Заказчик.КонтактнаяИнформация?.ЭлектроннаяПочта))
			{
				result.AddEntityError(планГрафик.Заказчик, "Укажите адрес электронной почты заказчика");
			}

			if (string.IsNullOrWhiteSpace(планГрафик.Заказчик.КонтактнаяИнформация?.Телефон))
			{
				result.AddEntityError(планГрафик.Заказчик, "Укажите телефон заказчика");
			}

			// The SPZ code is checked on the resolved authorized body. When that body is not the
			// customer itself, the customer's own code must also be 11 digits, so both
			// organizations are covered.
			Заказчик уполномоченныйОрган = планГрафик.Заказчик.ResolveУполномоченныйОрган().Заказчик;
			if (!Regex.IsMatch(уполномоченныйОрган.РеестровыйНомерВСПЗ ?? "", @"^\d{11}$"))
			{
				result.AddEntityError(уполномоченныйОрган, "Уникальный учетный номер организации (код в СПЗ) должен состоять из 11 цифр");
			}

			if (уполномоченныйОрган != планГрафик.Заказчик && !Regex.IsMatch(планГрафик.Заказчик.РеестровыйНомерВСПЗ ?? "", @"^\d{11}$"))
			{
				result.AddEntityError(планГрафик.Заказчик, "Уникальный учетный номер организации (код в СПЗ) должен состоять из 11 цифр");
			}
		}
	}
}
