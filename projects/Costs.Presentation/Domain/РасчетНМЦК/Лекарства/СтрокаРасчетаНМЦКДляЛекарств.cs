/*
 * Models one drug row of a maximum contract price calculation. The row holds up to three named
 * prices plus any extra prices, a quantity, VAT and wholesale markup percentages, a limit price
 * and a weighted-average price. It picks a unit price based on the parent calculation's kind and
 * the row's chosen next-price kind, then applies VAT and markup and multiplies by quantity.
 * Rounding digits come from a forced precision, then the parent, then a default of 11. Validation
 * collects warnings and errors, and the extension methods enumerate a row's prices.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Costs.Presentation.Forms.НМЦК.Лекарства.Models;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Extensions;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Clr.Standard_1_2;
using IValidable = Mirivex.Domain.IValidable;

namespace Costs.Domain.РасчетНМЦК.Лекарства
{
	public class СтрокаРасчетаНМЦКДляЛекарств : IСтрокаНМЦКДляЛекарства, IValidable, ICopyFactory<СтрокаРасчетаНМЦКДляЛекарств>
	{
		private IТочностьРасчетаНМЦК _точностьРасчетаНМЦКForced;
		public РасчетНМЦКДляЛекарств Parent { get; set; }
		/// <summary>
		/// Resolution order: a precision set through SetТочность wins, then the parent calculation,
		/// then the shared 11-digit default.
		/// </summary>
		private IТочностьРасчетаНМЦК ТочностьРасчета => _точностьРасчетаНМЦКForced ?? Parent ?? _defaultТочностьРасчетаНМЦК;
		public decimal? НДС { get; set; }
		public decimal? ОптоваяНадбавка { get; set; }
		public ПредельнаяЦенаДляНМЦК ПредельнаяЦена { get; set; }
		public СредневзвешеннаяЦена СредневзвешеннаяЦена { get; set; }
		public ВидПовторногоРасчетаНмцкПоСледующейЦене? ВидСледующейЦеныПовторногоРасчета { get; set; }
		public int? Order { get; set; }

		public virtual ЕдиницаИзмерения ЕдиницаИзмерения { get; set; }
		public ЦенаЛекарства Цена1 { get; set; }
		public ЦенаЛекарства Цена2 { get; set; }
		public ЦенаЛекарства Цена3 { get; set; }
		public List<ЦенаЛекарства> ДопЦены { get; set; }
		public decimal? Количество { get; set; }
		public КлассификаторКода КлассификаторКода { get; set; }
		public string Код { get; set; }

		public virtual void SetКод(string окпд2OrКтру,
			КлассификаторКода классификаторКода =
					КлассификаторКода.Unknown)
		{
			КлассификаторКода = классификаторКода;
			Код = окпд2OrКтру;
		}

		public List<ЦенаЛекарства> GetЦены()
		{
			var цены = new List<ЦенаЛекарства>();
			цены.AddIfNotNull(Цена1);
			цены.AddIfNotNull(Цена2);
			цены.AddIfNotNull(Цена3);
			// Extra prices follow the three fixed slots, so the list order matches what LoadЦены
			// expects.
			цены.AddRange(ДопЦены);
			return цены;
		}

		/// <summary>
		/// Fills slots in order: the first three prices go to Цена1–Цена3 and any beyond the third
		/// become ДопЦены. An empty list returns without touching the row, and a shorter list
		/// leaves later slots as they were.
		/// </summary>
		public void LoadЦены(List<ЦенаЛекарства> цены)
		{
			if (цены.None()) return;
			Цена1 = цены.First();
			if (цены.Count < 2) return;
			Цена2 = цены[1];
			if (цены.Count < 3) return;
			Цена3 = цены[2];
			if (цены.Count < 4) return;
			ДопЦены = цены.Skip(3).ToList();
		}

		protected ValidationResult ValidateBase()
		{
			var result = new ValidationResult();
			result.AddFromAnotherValidationResult(ValidateЦены());
			result.AddFromAnotherValidationResult(ValidateКоличество());

			if (ЕдиницаИзмерения == null)
			{
				result.AddWarning("Единица измерения должна быть выбрана из списка");
			}

			// Curly braces are rejected as errors rather than warnings.
			if (НаименованиеТРУ != null)
			{
				if (НаименованиеТРУ.Contains('{') || НаименованиеТРУ.Contains('}'))
				{
					result.AddError($"В наименовании ТРУ: \"{НаименованиеТРУ}\" содержатся недопустимые символы: {{}}. Удалите или замените их и попробуйте снова.");
				}
			}
			
			return result;
		}

		private ValidationResult ValidateЦены()
		{
			var result = new ValidationResult();
			var суммы = GetСуммы();
			// GetСуммы keeps only prices above zero, so zero and missing prices both count as
			// absent here.
			if (!суммы.Any())
			{
				result.AddWarning("Должна быть задана по крайней мере одна цена");
			}
			if (суммы.Any(x => x < 0)) result.AddWarning("Цены не могут быть отрицательными");

			// A zero in a fixed slot is reported separately from the case where no price was given
			// at all.
			if (Цена1?.Цена == 0 || Цена2?.Цена == 0 || Цена3?.Цена == 0)
			{
				result.AddWarning("Цены должны быть положительными");
			}

			return result;
		}

		private ValidationResult ValidateКоличество()
		{
			var result = new ValidationResult();
			if (!Количество.HasValue)
			{
				result.AddWarning("Количество должно быть задано");
			}
			if (Количество.HasValue)
			{
				if (Количество <= 0) result.AddWarning("Количество должно быть положительным");
			}

			return result;
		}

		protected bool Equals(СтрокаРасчетаНМЦКДляЛекарств other)
		{
			// Fixed prices must be the same instances. Extra prices only need to be contained in
			// the other row's list, so the check runs one way.
			return
				string.Equals(НаименованиеТРУ, other.НаименованиеТРУ) &&
				Equals(ЕдиницаИзмерения, other.ЕдиницаИзмерения) &&
				ReferenceEquals(Цена1, other.Цена1) &&
				ReferenceEquals(Цена2, other.Цена2) &&
				ReferenceEquals(Цена3, other.Цена3) &&
				ДопЦены.All(x => other.ДопЦены.Contains(x))&&
				Количество == other.Количество &&
				string.Equals(Код, other.Код) &&
				Equals(Order, other.Order);
		}
		public bool? ЯвляетсяЖНВЛП { get; set; }

		/// <summary>
		/// A new row has a drug of its own (its МНН, form and dosage are edited in the grid) and no
		/// additional prices yet.
		/// </summary>
		public СтрокаРасчетаНМЦКДляЛекарств()
		{
			// Each row starts with its own drug object and an empty extra-price list, which
			// GetЦены relies on.
			ЛекарственныйПрепарат = new ЛекарственныйПрепаратНмцкЛп();
			ДопЦены = new List<ЦенаЛекарства>();
		}

		/// <summary>
		/// A row of the given calculation that rounds with the given precision.
		/// </summary>
		public СтрокаРасчетаНМЦКДляЛекарств(РасчетНМЦКДляЛекарств parent, IТочностьРасчетаНМЦК точность) : this()
		{
			Parent = parent;
			SetТочность(точность);
		}

		public void SetТочность(IТочностьРасчетаНМЦК точностьProvider)
		{
			_точностьРасчетаНМЦКForced = точностьProvider;
		}

		private string наименованиеТРУ;
		public string НаименованиеТРУ
		{
			get => наименованиеТРУ;
			set
			{
				наименованиеТРУ = value;
				// The trade name seeds the drug's МНН name only while that name is empty, so later
				// renames do not overwrite an edited МНН.
				if (ЛекарственныйПрепарат == null) return;
				if (!string.IsNullOrEmpty(ЛекарственныйПрепарат.НаименованиеМНН)) return;

				ЛекарственныйПрепарат.НаименованиеМНН = value;
			}
		}

		public ЛекарственныйПрепаратНмцкЛп ЛекарственныйПрепарат { get; set; }

		public СтрокаРасчетаНМЦКДляЛекарств CreateCopy()
		{
			// A shallow clone: Цена1–Цена3, the drug, the limit price and the weighted price stay
			// shared, while extra prices are copied one by one into a new list.
			var result = (СтрокаРасчетаНМЦКДляЛекарств) MemberwiseClone();
			result.ДопЦены = new List<ЦенаЛекарства>(ДопЦены.WithEnumerable().Select(x => x?.CreateCopy()).ToList());
			return result;
		}

		public ValidationResult Validate()
		{
			return ValidateBase();
		}

		public IList<decimal> GetСуммы()
		{
			return GetЦены().Where(x => x?.Цена > 0).Select(x => x.Цена).ToList();
		}

		public decimal? СуммаДляИзвещения => НМЦК;

		public decimal? ЦенаДляИзвещения => ИтоговаяЦена;

		public decimal? ЦенаЗаЕдиницуДляРасчета
		{
			get
			{
				// A row without a parent is treated as a primary calculation.
				if (Parent == null) return МинимальнаяЦена();

				switch (Parent.ВидРасчетаДляЛП)
				{
					case ВидРасчетаНмцкДляЛП.Первичный:
						return МинимальнаяЦена();
					case ВидРасчетаНмцкДляЛП.Повторный:
						return ИтоговаяПоСледующейЦене();
				}
				// Any other calculation kind yields no unit price, so ИтоговаяЦена and НМЦК are
				// null too.
				return null;
			}
		}

		private decimal? ИтоговаяПоСледующейЦене()
		{
			// Both the minimum and maximum limit variants use the same truncated limit price; an
			// unset kind gives null.
			switch (ВидСледующейЦеныПовторногоРасчета)
			{
				case ВидПовторногоРасчетаНмцкПоСледующейЦене.АнализРынка:
					return ИтоговаяЦенаПоАнализуРынка();
				case ВидПовторногоРасчетаНмцкПоСледующейЦене.Средневзвешенная:
					return ИтоговаяЦенаПоСредневзвешенной();
				case ВидПовторногоРасчетаНмцкПоСледующейЦене.МинимальнаяПредельная:
				case ВидПовторногоРасчетаНмцкПоСледующейЦене.МаксимальнаяПредельная:
					return ИтоговаяЦенаПоПредельной();
			}
			return null;
		}

		/// <summary>
		/// Takes the smallest non-zero value among the weighted price, the positive market prices
		/// and the truncated limit price. For example, with weighted 0, prices 120 and 100, and
		/// limit 110, the list is [0, 120, 100, 110] and the result is 100. The result is null if
		/// every value is zero or if the weighted or limit price is negative.
		/// </summary>
		private decimal? МинимальнаяЦена()
		{
			var суммы = GetСуммы();
			var все = new[] {СредневзвешеннаяЦена?.Цена ?? decimal.Zero}.Concat(суммы)
				.ToList().Concat(new List<decimal> {ИтоговаяЦенаПоПредельной() ?? 0});

			var всеПравильныеЦены = все.ToList();
			if (всеПравильныеЦены.All(x => x == 0) || всеПравильныеЦены.Any(x => x < 0)) return null;
			return все.Where(x => x != 0).Min();
		}

		/// <summary>
		/// The limit price is truncated to the precision rather than rounded, and a missing limit
		/// price gives 0.
		/// </summary>
		public decimal? ИтоговаяЦенаПоПредельной() => (ПредельнаяЦена?.РассчитаннаяЦенаЗаЕдиницу ?? decimal.Zero).Truncate(ТочностьРасчета.ЗнаковПослеЗапятойВЦене);

		public decimal? ИтоговаяЦенаПоСредневзвешенной() => (СредневзвешеннаяЦена?.Цена ?? decimal.Zero).RoundAwayFromZero(ТочностьРасчета.ЗнаковПослеЗапятойВЦене);

		public decimal? ИтоговаяЦенаПоАнализуРынка()
		{
			// Each positive price is rounded before taking the smallest. With no positive price,
			// FirstOrDefault gives 0, not null.
			return GetЦены().Where(x => x?.Цена > 0).Select(x => x.Цена.RoundAwayFromZero(ТочностьРасчета.ЗнаковПослеЗапятойВЦене)).OrderBy(x => x).FirstOrDefault();
		}

		public decimal? ИтоговаяЦена
		{
			get
			{
				if (ЦенаЗаЕдиницуДляРасчета == null) return null;	

				// Percentages become factors. For example, a unit price of 100 with VAT 10 and
				// markup 20 gives 100 × 1.1 × 1.2 = 132.
				var ндс = decimal.One + ((НДС ?? decimal.Zero) / 100);
				var оптоваяНадбавка = decimal.One + ((ОптоваяНадбавка ?? decimal.Zero) / 100);
				return (ЦенаЗаЕдиницуДляРасчета.Value * ндс * оптоваяНадбавка).RoundAwayFromZero(ТочностьРасчета?.ЗнаковПослеЗапятойВЦене ?? 11);
			}
		}

		public decimal? НМЦК
		{
			get
			{
				try
				{
					// Always rounded to 2 digits regardless of the configured precision. For
					// example, 132 × 5 = 660.00. A null price or quantity gives null, and an
					// overflow from the decimal multiply is caught and also gives null.
					return (ИтоговаяЦена * Количество)?.RoundAwayFromZero(2);
				}
				catch (ArithmeticException)
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Used only when neither a forced precision nor a parent is present.
		/// </summary>
		private static IТочностьРасчетаНМЦК _defaultТочностьРасчетаНМЦК = new DefaultТочностьРасчетаНМЦК(11);
	}

	public static class СтрокаРасчетаНМЦКДляЛекарстваExtensions
	{
		public static IEnumerable<ЦенаЛекарства> GetAllЦены(this IСтрокаНМЦКДляЛекарства self)
		{
			// A null row yields nothing. Otherwise all three fixed slots are yielded even when
			// they are null.
			if (self == null) yield break;
			yield return self.Цена1;
			yield return self.Цена2;
			yield return self.Цена3;
			foreach (var itemDop in self.ДопЦены) yield return itemDop;
		}

		public static IEnumerable<ЦенаЛекарства> GetValuableЦены(this IСтрокаНМЦКДляЛекарства self)
		{
			return self.GetAllЦены().Where(x => x != null);
		}

		/// <summary>
		/// Returns 0 for a null row or one with no prices at all. If prices exist but none is above
		/// zero, decimal.MaxValue is returned unchanged.
		/// </summary>
		public static decimal GetМинимальнаяЦенаАнализаРынка(this IСтрокаНМЦКДляЛекарства self)
		{
			decimal result = decimal.MaxValue;
			if (self == null || !self.GetAllЦены().Any(x => x != null)) return decimal.Zero;
			foreach (var цена in self.GetAllЦены())
			{
				if (цена != null && цена.Цена > 0 && цена.Цена < result) result = цена.Цена;
			}
			return result;
		}
	}
}
