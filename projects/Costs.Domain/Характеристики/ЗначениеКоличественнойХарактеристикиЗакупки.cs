/*
 * Models a quantitative value that is either one concrete number or a range, plus an optional
 * unit. The mode is derived rather than stored: a set КонкретноеЗначение means concrete mode, and
 * otherwise the range is used. Text output runs through ToParseResult and the quantitative
 * formatter, and ToParseResult calls IsValid, which calls Validate, so an invalid value prints as
 * an empty string.
 */
using System;

namespace Costs.Domain.Характеристики
{
	using Mirivex.Clr;
	using Mirivex.Clr.Standard;
	using Mirivex.Domain;
	using Mirivex.Domain.Standard_1_2;
	using ReadonlyСправочники;
	using ЕдиницаИзмерения = Costs.Domain.ReadonlyСправочники.ЕдиницаИзмерения;


	[Description("Значение количественной характеристики")]
	public class ЗначениеКоличественнойХарактеристикиЗакупки : VersionedEntityImpl, ICopyFactory<ЗначениеКоличественнойХарактеристикиЗакупки>, IValidable
	{
		public virtual ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }

		/// <summary>
		/// A fresh instance has no concrete value, so it starts in range mode and fails validation
		/// until a range bound is set.
		/// </summary>
		public virtual bool УказанДиапазон => !this.КонкретноеЗначение.HasValue;

		public virtual decimal? КонкретноеЗначение { get; set; }

		public virtual ДиапазонЗначений ДиапазонЗначений { get; set; }

		public ЗначениеКоличественнойХарактеристикиЗакупки()
		{}
		
		public override string ToString()
		{
			var s = ЗначениеКоличественнойХарактеристикиFormatter.ToEditString(this.ToParseResult());
			
			// The unit is appended only to non-empty text, so an invalid value never prints as a
			// bare unit.
			if (string.IsNullOrEmpty(s) || this.ЕдиницаИзмерения == null)
			{
				return s;
			}

			s = s + " " + this.ЕдиницаИзмерения.ToString();
			return s;
		}

		public virtual string GetЗначенияTextБезЕдизм()
		{
			return ЗначениеКоличественнойХарактеристикиFormatter.ToEditString(this.ToParseResult());
		}
		
		public virtual bool IsValid()
		{
			return !this.Validate().HasErrors();
		}

		public virtual ValidationResult Validate()
		{
			var r = new ValidationResult();
			if (this.УказанДиапазон)
			{
				// A missing range object and a range with neither bound both get this one message;
				// only a range with a bound reaches the range's own check.
				if (this.ДиапазонЗначений == null || this.ДиапазонЗначений.Min == null && this.ДиапазонЗначений.Max == null)
				{
					r.AddError("Укажите диапазон значений характеристики");
				}
				else
				{
					r.AddFromAnotherValidationResult(this.ДиапазонЗначений.Validate());
				}
			}
			else
			{
				if (this.КонкретноеЗначение == null)
				{
					r.AddError("Укажите конкретное значение характистики");
				}
			}

			return r;
		}
		
		public virtual ЗначениеКоличественнойХарактеристикиЗакупки CreateCopy()
		{
			return (ЗначениеКоличественнойХарактеристикиЗакупки)this.CloneWithoutId();
		}

		public virtual bool IsEqual(ЗначениеКоличественнойХарактеристикиЗакупки other)
		{
			if (other == null)
			{
				return false;
			}

			// Ranges match when both are null, or when both are set and IsEqual holds; the ranges
			// are compared even when a concrete value is set.
			if ((this.ДиапазонЗначений != null) != (other.ДиапазонЗначений != null))
			{
				return false;
			}

			if (this.ДиапазонЗначений?.IsEqual(other.ДиапазонЗначений) == false)
			{
				return false;
			}

			if ((this.ЕдиницаИзмерения != null) != (other.ЕдиницаИзмерения != null))
			{
				return false;
			}

			if (this.ЕдиницаИзмерения?.Equals(other.ЕдиницаИзмерения) == false)
			{
				return false;
			}

			return this.КонкретноеЗначение == other.КонкретноеЗначение;
		}

		public virtual void ОбновитьЕдизмИзЗначенияСправочнойХарактеристики(ЗначениеХарактеристикиКТРУЭлементСправочника значениеХарактеристикиКТРУЭлементСправочника)
		{
			// Nullable equality counts two unset concrete values as equal, so in that case the
			// unit is copied whatever the ranges hold.
			bool равныКонкретные = this.КонкретноеЗначение == значениеХарактеристикиКТРУЭлементСправочника.КонкретноеЗначение;
			bool равныДиапазоны = this.ДиапазонЗначений?.IsEqual(значениеХарактеристикиКТРУЭлементСправочника) == true;
			if (равныКонкретные || равныДиапазоны)
			{
				this.ЕдиницаИзмерения = значениеХарактеристикиКТРУЭлементСправочника.ЕдиницаИзмерения;
			}
		}
	}
}
