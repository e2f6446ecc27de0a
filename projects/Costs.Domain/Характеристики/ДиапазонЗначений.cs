/*
 * Holds a numeric range whose Min and Max bounds are each optional and each carry their own strict
 * or inclusive limit kind, and renders ranges and limit kinds as edit and export text. The range
 * itself checks only that at least one bound is set. It compares field by field with another range
 * or with a ЗначениеХарактеристикиКТРУЭлементСправочника. Invert turns it into its complement in
 * place, after which IsВнешний tells whether Min now lies above Max. ToString and ToEditString
 * share one layout: each present bound becomes a symbol, a space and the number, and two bounds
 * are joined by " и ".
 */
namespace Costs.Domain.Характеристики
{
	using System.Linq;
	using Costs.Domain.ReadonlyСправочники;
	using Mirivex.Clr;
	using Mirivex.Clr.Standard;
	using Mirivex.Domain;
	using Mirivex.Domain.Standard_1_2;

	public class ДиапазонЗначений : IValidable, ICopyFactory<ДиапазонЗначений>
	{
		public virtual МинимальнаяГраница? MinLimit { get; set; }

		public virtual decimal? Min { get; set; }

		public virtual МаксимальнаяГраница? MaxLimit { get; set; }

		public virtual decimal? Max { get; set; }

		/// <summary>
		/// Only the two values count here, so a range that has limit kinds but no numbers is still
		/// empty.
		/// </summary>
		public virtual bool ДиапазонПуст => !this.Min.HasValue && !this.Max.HasValue;

		public ДиапазонЗначений CreateCopy()
		{
			return new ДиапазонЗначений
			{
				MinLimit = this.MinLimit,
				Min = this.Min,
				Max = this.Max,
				MaxLimit = this.MaxLimit
			};
		}

		public override string ToString()
		{
			if (this.ДиапазонПуст)
			{
				return "(диапазон пуст)";
			}

			return ДиапазонЗначенийFormatter.ToEditString(this);
		}

		public ValidationResult Validate()
		{
			var validationResult = new ValidationResult();

			// Only emptiness is checked, so a range whose Min exceeds Max passes; that is the form
			// Invert produces.
			if (this.ДиапазонПуст)
			{
				validationResult.AddError("Диапазон пуст");
			}

			return validationResult;
		}

		public virtual bool IsEqual(ДиапазонЗначений диапазонЗначений)
		{
			if (диапазонЗначений == null)
			{
				return false;
			}

			// Nullable comparison treats two unset values as equal, so two empty ranges with no
			// limit kinds compare equal.
			return диапазонЗначений.MinLimit == this.MinLimit
			       && диапазонЗначений.Min == this.Min
			       && диапазонЗначений.MaxLimit == this.MaxLimit
			       && диапазонЗначений.Max == this.Max;
		}

		public virtual bool IsEqual(ЗначениеХарактеристикиКТРУЭлементСправочника значениеХарактеристикиКТРУЭлементСправочника)
		{
			if (значениеХарактеристикиКТРУЭлементСправочника == null)
			{
				return false;
			}

			return this.MinLimit == значениеХарактеристикиКТРУЭлементСправочника.МинимальнаяГраница
			       && this.Min == значениеХарактеристикиКТРУЭлементСправочника.МинимальноеЗначение
			       && this.MaxLimit == значениеХарактеристикиКТРУЭлементСправочника.МаксимальнаяГраница
			       && this.Max == значениеХарактеристикиКТРУЭлементСправочника.МаксимальноеЗначение;
		}

		/// <summary>
		/// Turns the range into its complement by swapping the bound values and flipping each limit
		/// kind. Example: "&gt; 2 и ≤ 7" (Min 2, Max 7) becomes Min 7 with Больше and Max 2 with
		/// Меньше, that is "&gt; 7 и &lt; 2". An unset or unknown kind on one side leaves the
		/// opposite new kind unset.
		/// </summary>
		public virtual void Invert()
		{
			var newMinLimit = this.MaxLimit == МаксимальнаяГраница.Меньше
				                  ? (МинимальнаяГраница?)МинимальнаяГраница.БольшеИлиРавно
				                  : this.MaxLimit == МаксимальнаяГраница.МеньшеИлиРавно
					                  ? (МинимальнаяГраница?)МинимальнаяГраница.Больше
					                  : null;
			var newMaxLimit = this.MinLimit == МинимальнаяГраница.Больше
				                  ? (МаксимальнаяГраница?)МаксимальнаяГраница.МеньшеИлиРавно
				                  : this.MinLimit == МинимальнаяГраница.БольшеИлиРавно
					                  ? (МаксимальнаяГраница?)МаксимальнаяГраница.Меньше
					                  : null;
			// Both values are read before either is written, so the swap keeps the old Min.
			var newMin = this.Max;
			var newMax = this.Min;
			this.Min = newMin;
			this.Max = newMax;
			this.MinLimit = newMinLimit;
			this.MaxLimit = newMaxLimit;
		}
		
		public bool IsВнешний()
		{
			var m = this.Min;
			var ма = this.Max;
			// True only when both bounds are set and Min is above Max, as after Invert on a
			// two-sided range; equal bounds give false.
			return m > ма && m.HasValue && ма.HasValue;
		}
	}

	public static class ДиапазонЗначенийFormatter
	{
		/// <summary>
		/// Up to 11 fractional digits with trailing zeros dropped, so 2.50 prints as 2.5; no
		/// culture is passed, so the separator follows the current culture.
		/// </summary>
		private const string defaultFormat = "{0:0.###########}";

		/// <summary>
		/// Gives an empty string unless both the value and a known limit kind are present;
		/// ToMaxString follows the same rule.
		/// </summary>
		public static string ToMinString(this МинимальнаяГраница? self, decimal? value)
		{
			if (!value.HasValue)
			{
				return string.Empty;
			}

			if (!self.HasValue)
			{
				return string.Empty;
			}

			switch (self.Value)
			{
				case МинимальнаяГраница.Больше:
					return string.Format(">" + " " + defaultFormat, value.Value);
				case МинимальнаяГраница.БольшеИлиРавно:
					return string.Format("≥" + " " + defaultFormat, value.Value);
				default:
					return string.Empty;
			}
		}

		public static string ToMaxString(this МаксимальнаяГраница? self, decimal? value)
		{
			if (!value.HasValue)
			{
				return string.Empty;
			}

			if (!self.HasValue)
			{
				return string.Empty;
			}

			switch (self.Value)
			{
				case МаксимальнаяГраница.Меньше:
					return string.Format("<" + " " + defaultFormat, value.Value);
				case МаксимальнаяГраница.МеньшеИлиРавно:
					return string.Format("≤" + " " + defaultFormat, value.Value);
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Maps limit kinds to fixed export tokens; an unset or unknown kind gives an empty string.
		/// </summary>
		public static string ToExportString(this МинимальнаяГраница? self)
		{
			if (!self.HasValue)
			{
				return string.Empty;
			}

			switch (self)
			{
				case МинимальнаяГраница.Больше:
					return "greater";
				case МинимальнаяГраница.БольшеИлиРавно:
					return "greaterOrEqual";
			}

			return string.Empty;
		}

		public static string ToExportString(this МаксимальнаяГраница? self)
		{
			if (!self.HasValue)
			{
				return string.Empty;
			}

			switch (self)
			{
				case МаксимальнаяГраница.Меньше:
					return "less";
				case МаксимальнаяГраница.МеньшеИлиРавно:
					return "lessOrEqual";
			}

			return string.Empty;
		}

		public static string ToEditString(ДиапазонЗначений диапазонЗначений)
		{
			// The layout depends on which values are set. With only Max, only the upper part is
			// shown; with only Min, only the lower part. With both, for example Min 2 Больше and
			// Max 7 МеньшеИлиРавно, it gives "> 2 и ≤ 7". With neither, ToMaxString returns an
			// empty string.
			return диапазонЗначений.Min == null
				       ? диапазонЗначений.MaxLimit.ToMaxString(диапазонЗначений.Max)
				       : диапазонЗначений.Max == null
					       ? диапазонЗначений.MinLimit.ToMinString(диапазонЗначений.Min)
					       : string.Format("{0} и {1}", диапазонЗначений.MinLimit.ToMinString(диапазонЗначений.Min), диапазонЗначений.MaxLimit.ToMaxString(диапазонЗначений.Max));
		}
	}
}
