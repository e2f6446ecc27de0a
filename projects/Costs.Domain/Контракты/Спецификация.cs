/*
 * Abstract procurement specification line holding quantity, sum, unit price, department, cost
 * category and procurement object type. It adds quantity checks to the base validation: the
 * quantity must be positive, a unit is needed when a quantity is given, and the sum must match
 * price times quantity. For works and services under the newer procurement methods, the unit
 * requirement is relaxed. The parent procurement comes from PropagateAncestors. If it was never
 * attached, IsСпособЗакупки2022 gets null and the stricter unit rule applies.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard;
using Mirivex.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.Справочники;

namespace Costs.Domain.Контракты {
	[Description("Спецификация")]
	public abstract class Спецификация: СпецификацияBase {

		protected Спецификация() {}

		/// <summary>
		/// Генерация уникальной строки. Для спецификаций, заведённых вручную в ПТФО
		/// </summary>
		[NotNull]
		protected static string GenerateUniqueString()
		{
			// Each random file name is 8 characters, a dot and 3 characters, so the dot-free
			// concatenation has 22 characters. Its first 12 form "p-xxxx-xxxx-xxxx". Nothing
			// checks that the result has not been used before.
			var str = (Path.GetRandomFileName() + Path.GetRandomFileName()).Replace(".", "");
			return "p-" + str.Substring(0, 4) + "-" + str.Substring(4, 4) + "-" + str.Substring(8, 4);
		}

		public virtual string УточнениеОКПД2 { get; set; }

		/// <summary>
		/// Медицинское изделие
		/// </summary>
		public virtual МедИзделиеEnum МедИзделие { get; set; }

		/// <summary>
		/// НКМИ
		/// </summary>
		public virtual string НКМИ { get; set; }

		public virtual Подразделение Подразделение { get; set; }

		public virtual КатегорияРасходов КатегорияРасходов { get; set; }

		public virtual decimal? Количество { get; set; }

		public virtual string КоличествоТекстом { get; set; }

		public virtual bool ИспользоватьКоличествоТекстом { get; set; }

		public virtual decimal Сумма { get; set; }

		public virtual ТипОбъектаЗакупки ТипОбъектаЗакупки { get; set; }

		public virtual void PropagateAncestors([NotNull] Закупка закупка)
		{
			// Only stores the reference; nothing is validated or copied here.
			parentЗакупка = закупка;
		}

		public virtual Закупка GetParentЗакупка()
		{
			return parentЗакупка;
		}

		[NotNull]
		protected Закупка parentЗакупка;

		/// <summary>
		/// The unit price is set equal to the sum, whatever quantity is passed.
		/// </summary>
		protected Спецификация(decimal сумма, decimal? количество = 1)
		{
			Сумма = сумма;
			Количество = количество;
			ЦенаЗаЕдиницу = сумма;
		}

		/// <summary>
		///  Является ли закупка второго этапа ФЗ-44 (этот способ выбора поставщиков появился в редакции ФЗ 11.06.2022)
		/// </summary>
		public virtual bool IsСпособЗакупки2022(Закупка закупка)
		{
			// True only with a procurement method set, a planning publication date on or after the
			// cutoff in the code, and a method passing one of the four method checks. A null
			// procurement or a missing planning date gives false.
			return закупка?.СпособЗакупки != null &&
				   закупка.ExplicitSpecifiedПланированиеЗакупки?.ДатаПубликации >= new DateTime(2022, 10, 01) &&
				   (закупка.СпособЗакупки.IsEF() || закупка.СпособЗакупки.IsEOK() || закупка.СпособЗакупки.IsEZK2020() || закупка.СпособЗакупки.IsEZakK());
		}

		/// <inheritdoc />
		[NotNull]
		public override ValidationResult Validate()
		{
			var result = base.Validate();

			// When the quantity cannot be determined, all quantity, unit and sum checks are
			// skipped.
			if (!this.НевозможноОпределитьКоличество)
			{
				if (Количество.HasValue)
				{
					if (Количество.Value <= 0m)
						result.AddWarning("Не допускается указывать в качестве количества 0 или отрицательное число");
					else if (ЕдиницаИзмерения == null)
					{
						// A default (unset) object type is treated like Товар, so the unit is
						// still required for it.
						if(IsСпособЗакупки2022(GetParentЗакупка()))
						{
							//Для объектов закупок, не являющихся «Товар», поле «ОКЕИ» разметки «Конкретное количество» необязательно для заполнения, если выбран Объект закупки «Работа»/«Услуга»
							if (this.ТипОбъектаЗакупки == ТипОбъектаЗакупки.Товар || this.ТипОбъектаЗакупки == default)
								result.AddWarning("Не указана единица измерения, но указано количество");
						}
						else
							result.AddWarning("Не указана единица измерения, но указано количество");
					}

					if (ЦенаЗаЕдиницу.HasValue)
					{
						try
						{
							// The sum passes if it matches the calculated cost under either
							// rounding mode; the warning appears only when both differ.
							if ((CalculateСтоимость(this.НевозможноОпределитьКоличество, ЦенаЗаЕдиницу.Value, Количество, MidpointRounding.AwayFromZero) != Сумма &&
								CalculateСтоимость(this.НевозможноОпределитьКоличество, ЦенаЗаЕдиницу.Value, Количество, MidpointRounding.ToEven) != Сумма))
								result.AddWarning(
									"Сумма не равна произведению количества на цену за единицу измерения");
						}
						catch (OverflowException)
						{
							// An overflow in the cost calculation becomes a warning instead of
							// escaping from Validate.
							result.AddWarning("Арифметическая ошибка при расчете суммы");
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Определяет, что вид спецификации - "работа" или "услуга"
		/// </summary>
		public virtual bool РаботаИлиУслуга()
		{
			// The default object type counts as neither a work nor a service.
			return this.ТипОбъектаЗакупки == ТипОбъектаЗакупки.Работа || this.ТипОбъектаЗакупки == ТипОбъектаЗакупки.Услуга;
		}
	}
}
