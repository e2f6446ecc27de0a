/*
 * Wraps a competitive-procedure stage for display. Most properties pass straight through to the
 * stage, and Дата turns the stage's nullable date into text and back.
 */
using System;
using Costs.Domain.Caculators.КонкурентныеПроцедуры;
using Mirivex.Clr.Standard;

namespace Costs.Tools.Калькуляторы
{
	public class КонкурентныеПроцедурыStageViewModel
	{
		public IКонкурентныеПроцедурыStage Stage { get; private set; }
		public КонкурентныеПроцедурыStageViewModel(IКонкурентныеПроцедурыStage stage)
		{
			Stage = stage;
		}

		public bool IsBold => Stage.IsBold;

		public bool Visible => Stage.Visible;

		public bool IsUsedNewAlgorithm => Stage.IsUsedNewAlgorithm;

		public bool ResetStagesToDefaultDuringCalculation => Stage.ResetStagesToDefaultDuringCalculation;

		public string Название => Stage.Название;

		public string ЦитатаИзЗакона => Stage.ЦитатаИзЗакона;

		public string FromDateGreaterToDateError => Stage.FromDateGreaterToDateError;
		
		public bool РазрешитьВыборДаты => Stage.РазрешитьВыборДаты;

		public string Дата
		{
			get
			{
				// When date choice is off, "-" is shown even if a date is stored.
				if (!Stage.РазрешитьВыборДаты)
				{
					return "-";
				}
				// Output uses the fixed dd.MM.yyyy format, but the setter parses with the current
				// culture, so the two agree only where that culture reads this order.
				return Stage.Дата.HasValue ? Stage.Дата.Value.ToString("dd.MM.yyyy") : "Указать дату";
			}
			set
			{
				// Input is ignored when date choice is off. Otherwise, empty text or text that
				// TryParse rejects clears the stored date instead of keeping the old one.
				if (РазрешитьВыборДаты)
				{
					if (string.IsNullOrEmpty(value) || !DateTime.TryParse(value, out DateTime result))
					{
						Stage.Дата = null;
					}
					else
					{
						Stage.Дата = result;
					}
				}
			}
		}

		public DateTime? ДатаС => Stage.ДатаС;

		public DateTime? ДатаПо => Stage.ДатаПо;

		public ValidationResult ValidationResult => Stage.ValidationResult;
	}
}
