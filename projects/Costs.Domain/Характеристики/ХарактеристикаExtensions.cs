/*
 * Compares a purchase characteristic with its reference-book entry and checks its fill-in
 * instruction. It also renders the characteristic's values as text and reports whether values
 * exist. Every value check looks only at the collection that matches Тип: КачественныеЗначения for
 * Качественная and КоличественныеЗначения for Количественная. ЯвляетсяСправочной runs the
 * field-by-field comparison and delegates per-value matching to the private helpers
 * IsRefQualityValue, IsRefQuantityValue and QuantityMatches. ИнструкцияIsValid chooses the allowed
 * instruction set from the type, whether a range is present, and how many values there are.
 */
using System.Linq;

namespace Costs.Domain.Характеристики
{
	using System;
	using System.Collections.Generic;
	using Costs.Domain.ReadonlyСправочники;
	using Mirivex.Clr;
	using Mirivex.Clr.Standard;
	using Mirivex.Domain;
	using Mirivex.Domain.Standard_1_2;
	using Mirivex.Helpers;

	public static class ХарактеристикаExtensions
	{
		/// <summary>
		/// Является ли характеристика точно такой же как в справочнике
		/// </summary>
		public static bool ЯвляетсяСправочной(this ХарактеристикаОбъектаЗакупки характеристика, ХарактеристикаКТРУЭлементСправочника справочнаяХарактеристика, out IReadOnlyList<string> несправочныеЧасти)
		{
			// Each mismatch adds a short label to this list, and the method returns true only when
			// the list stays empty. A null argument short-circuits with a single label and false.
			var result = new List<string>();
			if (характеристика == null)
			{
				result.Add("Характеристика: null");
				несправочныеЧасти = result;
				return false;
			}

			if (справочнаяХарактеристика == null)
			{
				result.Add("Справочная характеристика: null");
				несправочныеЧасти = result;
				return false;
			}

			if (!характеристика.ИзСправочника)
			{
				result.Add("Code (ИзСправочника=false)");
			}

			// String fields are compared only when the reference value is non-empty. A blank
			// reference Код, Наименование or НаименованиеКакНаFtp therefore never counts as a
			// mismatch.
			if (!справочнаяХарактеристика.Код.IsNullOrEmpty() && характеристика.Code != справочнаяХарактеристика.Код)
			{
				result.Add("Код");
			}

			if (!справочнаяХарактеристика.Наименование.IsNullOrEmpty() && характеристика.Наименование != справочнаяХарактеристика.Наименование)
			{
				result.Add("Наименование");
			}

			if (!справочнаяХарактеристика.НаименованиеКакНаFtp.IsNullOrEmpty() && характеристика.НаименованиеКакНаFtp != справочнаяХарактеристика.НаименованиеКакНаFtp)
			{
				result.Add("НаименованиеКакНаFtp");
			}

			// Тип is checked whenever the reference has one. Вид and ТипВыбора below are compared
			// only when both sides are set, so a null on either side passes.
			if (справочнаяХарактеристика.Тип != null && характеристика.Тип != справочнаяХарактеристика.Тип.Value)
			{
				result.Add("Тип");
			}
			if (справочнаяХарактеристика.Вид != null && характеристика.Вид != null && характеристика.Вид != справочнаяХарактеристика.Вид)
			{
				result.Add("Вид");
			}
			if (справочнаяХарактеристика.ТипВыбора != null && характеристика.ТипВыбора != null && характеристика.ТипВыбора != справочнаяХарактеристика.ТипВыбора)
			{
				result.Add("ТипВыбора");
			}
			// This is compared unconditionally, so a reference null against a local false counts
			// as a mismatch.
			if (справочнаяХарактеристика.ОбязательнаКПрименению != характеристика.ОбязательнаКПрименению)
			{
				result.Add("ОбязательнаКПрименению");
			}
			// With no reference values, the characteristic must have no values of its own type.
			// Otherwise, each value of that type must match at least one reference value. A Тип
			// that is neither kind skips value checks entirely.
			var refValues = справочнаяХарактеристика.Значения ?? new List<ЗначениеХарактеристикиКТРУЭлементСправочника>();
			if (!refValues.Any())
			{
				if (характеристика.ЕстьЗначенияХарактеристик())
				{
					result.Add("Значения (в справочнике нет значений)");
				}
			}
			else
			{
				if (характеристика.Тип == ТипХарактеристикиКачественнаяКоличественная.Качественная)
				{
					foreach (var value in характеристика.КачественныеЗначения.WithEnumerable())
					{
						if (!IsRefQualityValue(value, refValues))
						{
							result.Add($"КачественныеЗначения: {value}");
						}
					}
				}
				else if (характеристика.Тип == ТипХарактеристикиКачественнаяКоличественная.Количественная)
				{
					foreach (var value in характеристика.КоличественныеЗначения.WithEnumerable())
					{
						if (!IsRefQuantityValue(value, refValues))
						{
							result.Add($"КоличественныеЗначения: {value}");
						}
					}
				}
			}
			несправочныеЧасти = result;
			return result.Count == 0;
		}

		public static bool ИнструкцияIsValid(this ХарактеристикаОбъектаЗакупки характеристика)
		{
			// A quantitative characteristic with any range value uses the range rules, even if it
			// holds just one value. A single non-range value allows only НеИзменяется. Several
			// values use a separate set. Zero values, or a Тип that is neither kind, fall through
			// to true.
			if (характеристика.Тип == ТипХарактеристикиКачественнаяКоличественная.Количественная)
			{
				if (характеристика.СДиапазоном())
				{
					var инструкция = характеристика.Инструкция;
					if (инструкция == null)
					{
						return false;
					}
					switch (инструкция.Value)
					{
						case ИнструкцияХарактеристики.ДолженБытьПоказатель1:
						case ИнструкцияХарактеристики.ДолженБытьПоказатель2:
						case ИнструкцияХарактеристики.НеИзменяется:
							return true;

						default:
							return false;
					}
				}
				else if (характеристика.КоличественныеЗначения.Count == 1)
				{
					// Here the count is exactly one and none of the values is a range.
					var инструкция = характеристика.Инструкция;
					return инструкция != null && инструкция.Value == ИнструкцияХарактеристики.НеИзменяется;
				}
				else if (характеристика.КоличественныеЗначения.Count > 1)
				{
					var инструкция = характеристика.Инструкция;
					if (инструкция == null)
					{
						return false;
					}
					switch (инструкция.Value)
					{
						case ИнструкцияХарактеристики.НееИзменяетсяРавноеВсем:
						case ИнструкцияХарактеристики.НеИзменяетсяРавноОдному:
						case ИнструкцияХарактеристики.ПоказателиОписываютсяВТомЧисле:
							return true;

						default:
							return false;
					}
				}
			}
			else if (характеристика.Тип == ТипХарактеристикиКачественнаяКоличественная.Качественная)
			{
				// For qualitative values, one value and several values have different allowed
				// sets. Both sets include ДолженБытьПоказатель2 and НеИзменяетсяРавноОписанию, and
				// a missing instruction is rejected.
				if (характеристика.КачественныеЗначения.Count == 1)
				{
					var инструкция = характеристика.Инструкция;
					if (инструкция == null)
					{
						return false;
					}
					switch (инструкция.Value)
					{
						case ИнструкцияХарактеристики.ДолженБытьПоказатель2:
						case ИнструкцияХарактеристики.НеИзменяетсяРавноОписанию:
						case ИнструкцияХарактеристики.НеИзменяется:
							return true;

						default:
							return false;
					}
				}
				else if (характеристика.КачественныеЗначения.Count > 1)
				{
					var инструкция = характеристика.Инструкция;
					if (инструкция == null)
					{
						return false;
					}
					switch (инструкция.Value)
					{
						case ИнструкцияХарактеристики.ДолженБытьПоказатель2:
						case ИнструкцияХарактеристики.НеИзменяетсяРавноОписанию:
						case ИнструкцияХарактеристики.НееИзменяетсяРавноеВсем:
						case ИнструкцияХарактеристики.НеИзменяетсяРавноОдному:
						case ИнструкцияХарактеристики.ПоказателиОписываютсяВТомЧисле:
							return true;

						default:
							return false;
					}
				}
			}
			// This is reached when no branch applied, for example when there are no values. The
			// instruction is then treated as valid.
			return true;
		}

		/// <summary>
		/// Joins the values of the collection that matches Тип with "; ", using each value's
		/// ToString. Any non-quantitative type renders the qualitative collection.
		/// </summary>
		public static string GetЗначенияText(this ХарактеристикаОбъектаЗакупки характеристика)
		{
			if (характеристика.Тип == ТипХарактеристикиКачественнаяКоличественная.Количественная)
			{
				return string.Join("; ", характеристика.КоличественныеЗначения.WithEnumerable().Cast<object>());
			}
			return string.Join("; ", характеристика.КачественныеЗначения.WithEnumerable());
		}

		/// <summary>
		/// Без единицы измерения
		/// </summary>
		public static string GetЗначенияTextБезЕдизм(this ХарактеристикаОбъектаЗакупки характеристика)
		{
			if (характеристика.Тип == ТипХарактеристикиКачественнаяКоличественная.Количественная)
			{
				// Quantitative values are rendered through their own GetЗначенияTextБезЕдизм, so
				// units are left out. Qualitative values are joined exactly as in GetЗначенияText.
				return string.Join("; ", характеристика.КоличественныеЗначения.WithEnumerable().Select(c => c.GetЗначенияTextБезЕдизм()));
			}
			return string.Join("; ", характеристика.КачественныеЗначения.WithEnumerable());
		}

		/// <summary>
		/// This is true when at least one quantitative value is flagged as a range. It ignores Тип,
		/// so a qualitative characteristic with stray quantitative range values also counts.
		/// </summary>
		public static bool СДиапазоном(this ХарактеристикаОбъектаЗакупки характеристика)
		{
			return характеристика.КоличественныеЗначения.Any(x => x.УказанДиапазон);
		}

		/// <summary>
		/// Only the collection matching Тип is inspected, so values stored in the other collection
		/// are not seen here.
		/// </summary>
		public static bool ЕстьЗначенияХарактеристик(this ХарактеристикаОбъектаЗакупки характеристика)
		{
			switch (характеристика.Тип)
			{
				case ТипХарактеристикиКачественнаяКоличественная.Качественная:
					return характеристика.КачественныеЗначения.Any();

				case ТипХарактеристикиКачественнаяКоличественная.Количественная:
					return характеристика.КоличественныеЗначения.Any();

				default:
					return false;
			}
		}

		/// <summary>
		/// Matching trims both sides and ignores case. It tries the ЕИС-form text and then the
		/// plain text. Example: " Красный " matches a reference "красный". A null or all-whitespace
		/// value never matches.
		/// </summary>
		private static bool IsRefQualityValue(ЗначениеКачественнойХарактеристикиЗакупки value, List<ЗначениеХарактеристикиКТРУЭлементСправочника> refValues)
		{
			if (value == null)
			{
				return false;
			}
			var actual = (value.ОписаниеКачественнойХарактеристики ?? string.Empty).Trim();
			if (actual.Length == 0)
			{
				return false;
			}
			return refValues.Any(r =>
				string.Equals(actual, (r.ТекстовоеОписаниеКакВЕис ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase) ||
				string.Equals(actual, (r.ТекстовоеОписание ?? string.Empty).Trim(), StringComparison.OrdinalIgnoreCase));
		}

		private static bool IsRefQuantityValue(ЗначениеКоличественнойХарактеристикиЗакупки value, List<ЗначениеХарактеристикиКТРУЭлементСправочника> refValues)
		{
			if (value == null)
			{
				return false;
			}
			return refValues.Any(r => QuantityMatches(value, r));
		}

		/// <summary>
		/// The numbers must match first: a range value compares its ДиапазонЗначений through
		/// IsEqual, and a plain value compares КонкретноеЗначение for equality. Units are checked
		/// only when both sides have one, and they match either by Equals or by equal КодОКЕИ. A
		/// missing unit on either side is accepted.
		/// </summary>
		private static bool QuantityMatches(ЗначениеКоличественнойХарактеристикиЗакупки value, ЗначениеХарактеристикиКТРУЭлементСправочника refValue)
		{
			if (refValue == null)
			{
				return false;
			}
			bool numberMatches;
			if (value.УказанДиапазон)
			{
				numberMatches = value.ДиапазонЗначений != null && value.ДиапазонЗначений.IsEqual(refValue);
			}
			else
			{
				numberMatches = value.КонкретноеЗначение == refValue.КонкретноеЗначение;
			}
			if (!numberMatches)
			{
				return false;
			}
			if (value.ЕдиницаИзмерения != null && refValue.ЕдиницаИзмерения != null)
			{
				if (value.ЕдиницаИзмерения.Equals(refValue.ЕдиницаИзмерения))
				{
					return true;
				}
				return value.ЕдиницаИзмерения.КодОКЕИ == refValue.ЕдиницаИзмерения.КодОКЕИ;
			}
			return true;
		}
	}
}
