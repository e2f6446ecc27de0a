/*
 * Models one purchase-object line of a contract. It derives the net price, net sum and VAT from
 * the gross amounts and the СтавкаНДС rate through РасчетНДСHelper, holds the drugs and producer
 * countries attached to the line, and exposes them to the interfaces used elsewhere. Validate adds
 * a quantity warning and per-drug checks to the base checks. CreateCopy produces a separate line
 * with fresh identifiers and copied child collections, and FindЛп matches delivered-goods data to
 * one of the line's drugs. Each instance gets a new GUID at construction and again on copy.
 */
using Costs.Domain.Закупки;
using Costs.Domain.ЛекарственныеПрепараты;
using Costs.Domain.СправочникиНСИ;
using Newtonsoft.Json;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain;
using Mirivex.Domain.Standard_1_2;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Costs.Domain.Interfaces;

namespace Costs.Domain.Контракты
{
	[Description("Объект закупки")]
	public class СпецификацияКонтракта : Спецификация, ICopyFactory<СпецификацияКонтракта>,
		IComparable<СпецификацияКонтракта>, IСпецификацияКонтрактаДляПостановлений, IСпецификацияДляПостановлений
	{
		#region ContractPositionUpdate

		public virtual long? PurchaseObjectSid { get; set; }
		public virtual string GUID { get; set; }

		public virtual bool? ОбъемМожетБытьУказанВКоличественномВыражении { get; set; }

		public virtual string PositionEisGuid { get; set; }

		public virtual int? ContractPositionEisOrdinalNumber { get; set; }

		#endregion

		public virtual СтавкиНДС СтавкаНДС { get; set; }

		public virtual ПричинаИзмененияЕдиницыИзмерения? ПричинаИзмененияЕдизм { get; set; }

		public virtual string ИнаяПричинаИзмененияЕдизм { get; set; }

		/// <summary>
		/// Net sum example: for rate _20 and Сумма 120, the VAT is 120 − 120/1.2 = 20, rounded to 2
		/// places, which gives 100. With БезНДС the rate maps to null and Сумма is returned
		/// unchanged. A rate with no numeric mapping throws ArgumentException.
		/// </summary>
		public virtual decimal? СуммаБезНДС
		{
			get { return РасчетНДСHelper.ОчиститьСуммуОтНДС(Сумма, СтавкаНДС); }
		}

		/// <summary>
		/// Derived from СуммаБезНДС, so it is 0 for БезНДС and throws on the same unsupported
		/// rates.
		/// </summary>
		public virtual decimal? СуммаНДС
		{
			get { return СуммаБезНДС == null ? null : Сумма - СуммаБезНДС; }
		}

		/// <summary>
		/// Rounds the VAT part to 11 decimal places instead of the default 2, so a unit price keeps
		/// its precision. A null ЦенаЗаЕдиницу gives null.
		/// </summary>
		public virtual decimal? ЦенаЗаЕдиницуБезНДС
		{
			get
			{
				return РасчетНДСHelper.ОчиститьСуммуОтНДС(ЦенаЗаЕдиницу,
					СтавкаНДС, 11);
			}
		}

		public virtual long? SID { get; set; }
		public virtual string ExternalSid { get; set; }

		[NonDumped]
		[JsonIgnore]
		public virtual bool? Cache_ВсеСтраныИзЕаэс { get; set; }

		public virtual decimal? GetFinalPackagingQuantity()
		{
			return GetЛекарственныйПрепарат()?.FinalPackagingQuantity;
		}

		public virtual bool GetЯвляетсяЖНВЛП()
		{
			return GetЛекарственныйПрепарат()?.ЯвляетсяЖНВЛП ?? false;
		}

		/// <summary>
		/// Picks a stable representative drug by trade name, then manufacturer, then Id, and
		/// returns null when the collection is null or empty. GetFinalPackagingQuantity,
		/// GetЯвляетсяЖНВЛП and the interface property all rely on this choice.
		/// </summary>
		public virtual ЛекарственныйПрепарат4Контракт GetЛекарственныйПрепарат()
		{
			return ЛекарственныеПрепараты?
				.OrderBy(x => x.ТорговоеНаименование)
				.ThenBy(x => x.Производитель)
				.ThenBy(x => x.Id).FirstOrDefault();
		}

		public virtual DateTime? СрокГодности { get; set; }

		IЛекарственныйПрепаратДляПостановлений IСпецификацияДляПостановлений.ЛекарственныйПрепарат
		{
			get { return GetЛекарственныйПрепарат(); }
		}

		/// <summary>
		/// Это для СпецификацияДляПостановлений
		/// </summary>
		public virtual bool ДополнительныеХарактеристикиExist()
		{
			return false;
		}

		/// <summary>
		/// Exposes the Страна of each entry through the interface. A null or empty collection
		/// yields a new empty list rather than null.
		/// </summary>
		List<IСтранаПроизводителяТовараДляПостановлений>
			IСпецификацияКонтрактаДляПостановлений.СтраныПроизводителяТовара =>
			(СтраныПроизводителяТовара?.Count ?? 0) > 0
				? СтраныПроизводителяТовара.Select<СтранаПроизводителяТовара, IСтранаПроизводителяТовараДляПостановлений>(x => x.Страна).ToList()
				: new List<IСтранаПроизводителяТовараДляПостановлений>();

		public virtual IList<СтранаПроизводителяТовара> СтраныПроизводителяТовара { get; set; }
			= new List<СтранаПроизводителяТовара>();

		public virtual ICollection<ЛекарственныйПрепарат4Контракт> ЛекарственныеПрепараты { get; set; }
			= new List<ЛекарственныйПрепарат4Контракт>();

		/// <summary>
		/// Every new instance gets a fresh GUID, so two lines never start with the same one.
		/// </summary>
		public СпецификацияКонтракта()
		{
			AssignNewGUID();
		}

		[Obsolete("Только для теста")]
		public СпецификацияКонтракта(decimal сумма) : base(сумма, 1m)
		{
			AssignNewGUID();
		}

		private void AssignNewGUID()
		{
			GUID = GenerateNewGUID();
		}

		public static string GenerateNewGUID()
		{
			return Guid.NewGuid().ToString();
		}

		/// <summary>
		/// Orders lines by their ToString text using the current culture. other must not be null,
		/// because its ToString is called directly.
		/// </summary>
		public virtual int CompareTo(СпецификацияКонтракта other)
		{
			return String.Compare(ToString(), other.ToString(), StringComparison.CurrentCulture);
		}

		/// <summary>
		/// Falls back in this order: the description without line breaks, then the category with
		/// ОКПД in brackets, then the category alone, then ОКПД alone, and finally the sum
		/// formatted with two decimals.
		/// </summary>
		public override string ToString()
		{
			if (!String.IsNullOrWhiteSpace(Описание))
				return Описание.RemoveAllNewLineCharacter();
			if (КатегорияРасходов != null && !String.IsNullOrWhiteSpace(ОКПД))
				return String.Format("{0} ({1})", КатегорияРасходов, ОКПД);
			if (КатегорияРасходов != null)
				return КатегорияРасходов.ToString();
			if (!String.IsNullOrWhiteSpace(ОКПД))
				return ОКПД;
			return Сумма.ToString("N2");
		}

		public override ValidationResult Validate()
		{
			var result = base.Validate();

			// True only when the parent purchase is placed as a direct contract for a small amount
			// and its single-supplier basis is a direct contract. In that case the
			// missing-quantity warning below is suppressed.
			bool isПрямойДоговорКонкурентнойПроцедуры = parentЗакупка != null
			                                            && parentЗакупка.СпособЗакупки?.ТипРазмещения ==
			                                            ТипРазмещения.ПрямойДоговорВследствиеМалойСуммы
			                                            && ЕдинственныйПоставщикHelper.IsПрямойДоговор(parentЗакупка
				                                            .ОснованиеЗаключенияКонтрактаЕП);

			// Quantity counts as missing when the number is null in numeric mode or the text is
			// empty in text mode. The check is skipped when the quantity is marked as impossible
			// to determine.
			if (НевозможноОпределитьКоличество == false
			    && ((ИспользоватьКоличествоТекстом == false && Количество == null)
			        || (ИспользоватьКоличествоТекстом && String.IsNullOrEmpty(КоличествоТекстом))))
				if (!isПрямойДоговорКонкурентнойПроцедуры)
					result.AddWarning("Не задано количество");

			// Each drug's messages are prefixed with the drug's text. The whole set is then
			// checked for МНН compatibility at Error level, with messages prefixed by the line
			// description.
			if (СпецификацияСЛекарственнымПрепаратом())
			{
				foreach (var лп in Maybe.WithEnumerable(ЛекарственныеПрепараты))
				{
					result.AddFromAnotherValidationResult(лп.Validate(), лп + ": ");
				}

				result.AddFromAnotherValidationResult(ЛекарственныйПрепарат4Контракт.ValidateМннCompatibility(
						ЛекарственныеПрепараты, ValidationResult.ErrorType.Error),
					Описание + ": ");
			}

			return result;
		}

		/// <summary>
		/// внешний идентификатор нужен для обмена с ЕИС контролем (SID при этом появляется только при размещении)
		/// </summary>
		public virtual void GenerateExternalSid()
		{
			// An existing external id is kept, so repeated calls do not change a value that was
			// already exchanged.
			if (!String.IsNullOrEmpty(ExternalSid)) return;
			ExternalSid = Спецификация.GenerateUniqueString();
		}

		/// <summary>
		/// Makes a clone without Id and clears SID, ExternalSid, PositionEisGuid and the ordinal
		/// number, then regenerates the GUID, so the copy is not taken for the source position.
		/// </summary>
		public virtual СпецификацияКонтракта CreateCopy()
		{
			var clone = (СпецификацияКонтракта) this.CloneWithoutId();

			// Gives the clone new collections filled with per-item copies, so edits to the copy's
			// drugs or countries do not reach the source.
			clone.ЛекарственныеПрепараты = new Collection<ЛекарственныйПрепарат4Контракт>();
			clone.СтраныПроизводителяТовара =
				СтраныПроизводителяТовара?.Select(x => x.CreateCopy()).ToList();

			clone.SID = null;
			clone.ExternalSid = null;

			clone.AssignNewGUID();
			clone.PositionEisGuid = null;
			clone.ContractPositionEisOrdinalNumber = null;

			foreach (var companyДокументооборот in ЛекарственныеПрепараты)
			{
				clone.ЛекарственныеПрепараты.Add(companyДокументооборот.CreateCopy());
			}

			// Links the copy to the same parent purchase as the source.
			clone.PropagateAncestors(parentЗакупка);
			return clone;
		}

		public virtual bool СпецификацияСЛекарственнымПрепаратом()
		{
			return ЛекарственныеПрепараты?.Any() ?? false;
		}

		/// <summary>
		/// Fills Сумма only when it is still 0 and both price and quantity are set. An existing
		/// non-zero sum is kept.
		/// </summary>
		public virtual void CalculateСумма()
		{
			if (ЦенаЗаЕдиницу != null && Сумма == 0)
				if (Количество != null)
					Сумма = CalculateСтоимость(НевозможноОпределитьКоличество, ЦенаЗаЕдиницу.Value,
						Количество,
						MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Always overwrites Сумма. ЦенаЗаЕдиницу must be set, otherwise .Value throws
		/// InvalidOperationException.
		/// </summary>
		public virtual void ReCalculateСумма()
		{
			Сумма = CalculateСтоимость(НевозможноОпределитьКоличество, ЦенаЗаЕдиницу.Value,
				Количество,
				MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Returns the VAT sum rounded to 2 places away from zero. A null net sum counts as 0,
		/// which makes the whole Сумма count as VAT.
		/// </summary>
		public virtual decimal? CalcEisCorrectedVATSum() => Math.Round(Сумма - (СуммаБезНДС ?? 0), 2, MidpointRounding.AwayFromZero);

		/// <summary>
		/// денормализации полей для отчетов
		/// </summary>
		public virtual void Denormalize()
		{
			// Stores the EAEU flag for reports. The flag does not follow later changes to the
			// countries until this method runs again.
			Cache_ВсеСтраныИзЕаэс = GetВсеЕаэс();
		}

		/// <summary>
		/// Поиск ЛП для обмена с ЕИС. Позиция анализируется по внешнему коду ТН, если последнего нет, анализируются текстовые поля.
		/// </summary>
		public virtual ЛекарственныйПрепарат4Контракт FindЛп(
			ОбъемПоставленногоТовара объемПоставленногоТовара)
		{
			if (объемПоставленногоТовара == null || !this.СпецификацияСЛекарственнымПрепаратом())
				return null;

			// When an external trade-name code is present, it is the only criterion. The text
			// fields are not tried even if no drug matches the code.
			if (!String.IsNullOrEmpty(объемПоставленногоТовара.RefDrugTradeNameExternalCode))
			{
				return this.ЛекарственныеПрепараты.FirstOrDefault(x =>
					x.ВнешнийКодТН == объемПоставленногоТовара.RefDrugTradeNameExternalCode);
			}

			// The text match requires both the trade name and the registration number to be equal,
			// and skips drugs loaded from the ЕИС reference.
			if (!String.IsNullOrEmpty(объемПоставленногоТовара.TextDrugTradeName)
			    || !String.IsNullOrEmpty(объемПоставленногоТовара.TextDrugНомерРегУдостоверения))
			{
				return this.ЛекарственныеПрепараты.FirstOrDefault(x =>
					!x.ЗагруженоИзСправочникаЕИС &&
					x.ТорговоеНаименование == объемПоставленногоТовара.TextDrugTradeName &&
					x.НомерРегУдостоверения == объемПоставленногоТовара.TextDrugНомерРегУдостоверения);
			}

			//если всего 1 лп 
			if (this.ЛекарственныеПрепараты.Count == 1)
			{
				// With neither a code nor text given, a single drug is taken as the match. Two or
				// more drugs give null.
				return this.ЛекарственныеПрепараты.First();
			}

			return null;
		}

		private bool GetВсеЕаэс()
		{
			// The Any check makes a line with no countries return false, because All alone returns
			// true on an empty list.
			return (СтраныПроизводителяТовара?.Any() ?? false)
			       && СтраныПроизводителяТовара.All(x => Страна.КодыЕвраз.Contains(x.Код));
		}
	}
}
