/*
 * Defines the purchase-characteristic entity: its reference-book code, names, type, change kind
 * and fill-in instruction, plus the qualitative and quantitative value lists. Validate combines
 * the entity's own type and value rules with ЕстьЗначенияХарактеристик and ИнструкцияIsValid from
 * ХарактеристикаExtensions, reporting hard errors and softer warnings. Copies rebuild the value
 * lists from per-value copies. The unit-update method pushes reference-book value units into the
 * quantitative values.
 */
using System.Linq;

namespace Costs.Domain.Характеристики
{
	using System.Collections.Generic;
	using Costs.Domain.Закупки;
	using Costs.Domain.ReadonlyСправочники;
	using Mirivex.Clr;
	using Mirivex.Clr.Standard;
	using Mirivex.Domain;
	using Mirivex.Domain.Standard_1_2;
	using Mirivex.Helpers;
	using MoreLinq;

	/// <summary>
	/// Характеристика объекта закупки
	/// </summary>
	[Description("Характеристика")]
	public class ХарактеристикаОбъектаЗакупки : VersionedEntityImpl, IValidable, ICopyFactory<ХарактеристикаОбъектаЗакупки>
	{
		/// <summary>
		/// true если характеристика создана из справочника
		/// </summary>
		public virtual bool ИзСправочника => !Code.IsNullOrEmpty();

		public virtual int? Order { get; set; }

		public virtual string           Code                  { get; set; }
		public virtual string           Наименование          { get; set; }
		public virtual string           НаименованиеКакНаFtp  { get; set; }
		public virtual ICollection<ЗначениеКоличественнойХарактеристикиЗакупки> КоличественныеЗначения { get; set; }
		public virtual ICollection<ЗначениеКачественнойХарактеристикиЗакупки>   КачественныеЗначения   { get; set; }
		/// <summary>
		/// Тип характеристики (качественная или количественная)
		/// </summary>
		public virtual ТипХарактеристикиКачественнаяКоличественная      Тип          { get; set; }
		/// <summary>
		/// Вид (тип) характеристики - изменяемая заказчиком, с выбором одного значения и т.д.
		/// </summary>
		public virtual ВидИзмененияХарактеристики? Вид { get; set; }
		public virtual ТипВыбораЗначенийХарактеристики? ТипВыбора { get; set; }

		/// <summary>
		/// Обязательна к применению (выбрать одно или несколько значений) или нет
		/// </summary>
		public virtual bool? ОбязательнаКПрименению { get; set; }

		/// <summary>
		/// Инструкция указывания (проставления) значений, указывается при заполнении извещения БС
		/// </summary>
		public virtual ИнструкцияХарактеристики? Инструкция { get; set; }

		/// <summary>
		/// Both lists start empty, so a new instance reports no values and fails the missing-values
		/// check in Validate unless Code is set.
		/// </summary>
		public ХарактеристикаОбъектаЗакупки()
		{
			КачественныеЗначения   = new List<ЗначениеКачественнойХарактеристикиЗакупки>();
			КоличественныеЗначения = new List<ЗначениеКоличественнойХарактеристикиЗакупки>();
		}

		public virtual ValidationResult Validate()
		{
			var result = new ValidationResult();

			// Values stored in the collection that does not match Тип are errors, because the
			// extension helpers look only at the matching collection and would ignore them.
			if (Тип == ТипХарактеристикиКачественнаяКоличественная.Количественная &&
			    КачественныеЗначения.WithEnumerable().Any())
			{
				result.AddError("Качественных значений характристик быть не должно, если указан количественный тип");
			}
			if (Тип == ТипХарактеристикиКачественнаяКоличественная.Качественная &&
			    КоличественныеЗначения.WithEnumerable().Any())
			{
				result.AddError("Количественных значений характристик быть не должно, если указан качественный тип");
			}
			// Only a characteristic without a reference Code must have values. A reference
			// characteristic may be left empty.
			if (!ИзСправочника && !this.ЕстьЗначенияХарактеристик())
			{
				result.AddError("Не заполнены значения дополнительной характеристики '{0}'", Наименование);
			}
			if (this.ЕстьЗначенияХарактеристик())
			{
				// Example: Вид is ИзменяемаяСОднимЗначением and there are two qualitative values.
				// Several then reports true, and a warning, not an error, asks to keep a single
				// value.
				if (Вид == ВидИзмененияХарактеристики.ИзменяемаяСОднимЗначением)
				{
					if (КачественныеЗначения.Several() || КоличественныеЗначения.Several())
					{
						result.AddWarning(
							"Характеристика '" + Наименование +
							"' согласно справочнику ЕИС является изменяемой заказчиком с выбором одного значения. Необходимо оставить только одно значение для указанной характеристики"
						);
					}
				}
			}
			// The instruction is validated only when it is set and values exist. The message trims
			// the name to 100 characters and shows the instruction's FullDescriptionAttribute
			// text.
			if (Инструкция != null && this.ЕстьЗначенияХарактеристик() && !this.ИнструкцияIsValid())
			{
				result.AddWarning($"Для характеристики '{Наименование.TrimLength(100)}' задана неверная инструкция заполнения '{Инструкция.GetEnumElementAttributeValue<FullDescriptionAttribute>()?.Value}'");
			}

			return result;
		}

		/// <summary>
		/// Clearing Code makes the copy's ИзСправочника false. As a result, Validate then requires
		/// the copy to have its own values.
		/// </summary>
		public virtual ХарактеристикаОбъектаЗакупки CreateCopy()
		{
			var result = CreateFullCopy();
			result.Code = null;
			return result;
		}

		public virtual ХарактеристикаОбъектаЗакупки CreateFullCopy()
		{
			var result = (ХарактеристикаОбъектаЗакупки)this.CloneWithoutId();
			// The cloned object receives new lists built from CreateCopy of each value, so adding
			// or removing values on the copy does not change the source's lists.
			result.КачественныеЗначения   = КачественныеЗначения.WithEnumerable().Select(x => x.CreateCopy()).ToList();
			result.КоличественныеЗначения = КоличественныеЗначения.WithEnumerable().Select(x => x.CreateCopy()).ToList();
			return result;
		}

		public virtual void ОбновитьЕдизмКоличественныхЗначенийИзСправочнойХарактеристики(ХарактеристикаКТРУЭлементСправочника характеристикаКТРУЭлементСправочника)
		{
			if (характеристикаКТРУЭлементСправочника == null)
			{
				return;
			}
			// The update is skipped only when neither this characteristic nor the reference is
			// quantitative. If either side is quantitative, it goes ahead.
			if (Тип != ТипХарактеристикиКачественнаяКоличественная.Количественная &&
			    характеристикаКТРУЭлементСправочника.Тип != ТипХарактеристикиКачественнаяКоличественная.Количественная)
			{
				return;
			}
			// Every reference value is offered to every quantitative value, in reference order.
			// Choosing which reference value actually applies is left to
			// ОбновитьЕдизмИзЗначенияСправочнойХарактеристики.
			foreach (var value in КоличественныеЗначения)
			{
				foreach (var refValue in характеристикаКТРУЭлементСправочника.Значения)
				{
					value.ОбновитьЕдизмИзЗначенияСправочнойХарактеристики(refValue);
				}
			}
		}

		public override string ToString()
		{
			// The result is formatted as "name: values". A null name is shown as "(без названия)".
			var values = this.GetЗначенияText();
			return $"{Наименование ?? "(без названия)"}: {values}";
		}
	}
}
