/*
 * Prepares a procurement imported under law 223 for merging by reworking its contract in place.
 * PostProcess rejects a null procurement or one not under law 223. It then links delivered volumes
 * to contract specifications and fills an empty registry number and procurement method from
 * contract data. Next it gives every execution record the contract's first stage and, when
 * quantity cannot be determined, zeroes specification sums. The ValidationResult property returns
 * the result of the latest call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Закупки;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;
using MoreLinq;

namespace Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты
{
	public class PostImportProcessor223
	{
		private ValidationResult validationResult;

		public ValidationResult ValidationResult
		{
			get
			{
				return validationResult;

			}
		}

		public ValidationResult PostProcess(Закупка mergeInЗакупка)
		{
			// The result is reset before the argument checks, so after an exception the property
			// returns a new, empty result.
			validationResult = new ValidationResult();
			if (mergeInЗакупка == null)
			{
				throw new ArgumentNullException("mergeInЗакупка");
			}

			if (mergeInЗакупка.СпособЗакупки == null || mergeInЗакупка.СпособЗакупки.Закон != Закон.ФЗ_223)
			{
				throw new InvalidOperationException("Ожидается закупка по 223 ФЗ");
			}

			if (mergeInЗакупка.Контракт != null)
			{
				ВосстановитьСсылкиОбъемовПоставокСоспецификациями(mergeInЗакупка.Контракт);
			}

			ИспользоватьВременныеДанныеКонтракта(mergeInЗакупка);

			// No null guard is needed here because the method itself returns on a null contract.
			УстановитьЭтапДляИсполнений(mergeInЗакупка.Контракт);

			if (mergeInЗакупка.Контракт != null)
			{
				ОбнулитьСуммуВСпецификациях(mergeInЗакупка.Контракт);
			}

			return validationResult;
		}

		private void ИспользоватьВременныеДанныеКонтракта(Закупка закупка)
		{
			if (закупка.Контракт == null)
				return;

			// The registry number is copied only when the procurement has none and the contract
			// carries a notification number.
			if (string.IsNullOrEmpty(закупка.GetРеестровыйНомерЗакупки()) && !string.IsNullOrEmpty(закупка.Контракт.NotificationNumber))
			{
				var number = закупка.Контракт.NotificationNumber;
				закупка.SetРеестровыйНомерЗакупки(number);
			}

			var placing = закупка.Контракт.Placing;
			// The contract's placing replaces the method only when the notice is empty, the
			// placing type is neither the not-imported nor the unspecified value, and it differs
			// from the current type.
			if (закупка.ИзвещениеIsEmpty()
				&& placing != null && placing.ТипРазмещения != ТипРазмещения.НеИмпортируется && placing.ТипРазмещения != ТипРазмещения.НеУказан
				&& placing.ТипРазмещения != закупка.СпособЗакупки?.ТипРазмещения)
			{
				закупка.СпособЗакупки = placing;
			}
		}

		private void УгадатьНезаполненнуюСуммуВСпецификации(Контракт контракт)
		{
			if (контракт == null)
				return;

			if (контракт.ЦенаКонтракта <= 0)
				return;

			if (!контракт.Спецификации.Any())
				return;

			if (контракт.Спецификации.Any(x => x.Сумма != 0))
				return;

			// A null unit price does not equal zero, so a specification with no unit price passes
			// this check. Example: a price of 1000 and one specification with quantity 4 and no
			// unit price gives it a sum of 1000 and a unit price of 250.
			if (контракт.Спецификации.All(x => x.ЦенаЗаЕдиницу == 0))
				return;

			var спецификация = контракт.Спецификации.First();
			спецификация.Сумма = контракт.ЦенаКонтракта;

			if (контракт.Спецификации.Count == 1)
			{
				if (!спецификация.ЦенаЗаЕдиницу.HasValue && спецификация.Количество > 0)
					спецификация.ЦенаЗаЕдиницу = спецификация.Сумма/спецификация.Количество.Value;
			}
		}

		ИсполненияКонтрактаDuplicatesRemover remover = new ИсполненияКонтрактаDuplicatesRemover();

		private void УстановитьЭтапДляИсполнений(Контракт контракт)
		{
			if (контракт == null)
				return;

			foreach (var исполнениеВКонтракте in контракт.ИнформацияОбИсполнении)
			{
				// With no stages, the stage id and dates on every execution record are set to
				// null.
				var этап = контракт.ЭтапыИсполнения.FirstOrDefault();
				исполнениеВКонтракте.ЭтапSID = этап?.SID;
				исполнениеВКонтракте.ЭтапStartDate = этап?.StartDate;
				исполнениеВКонтракте.ЭтапEndDate = этап?.EndDate;
			}
		}
		
		private void УдалитьНедействующиеРедакцииИсполнений(Контракт контракт)
		{
			// With fewer than two records there is nothing to remove. The remover's messages are
			// merged into the current result.
			if (контракт == null || контракт.ИнформацияОбИсполнении == null || контракт.ИнформацияОбИсполнении.Count() <= 1)
				return;

			validationResult.AddFromAnotherValidationResult(remover.УдалитьНедействующиеРедакцииИсполнений(контракт.ИнформацияОбИсполнении));
		}

		/// <summary>
		/// Candidates are tried by position GUID, then by ordinal number, then by trimmed name.
		/// </summary>
		private СпецификацияКонтракта FindСпецификацияДляИсполнения(ICollection<СпецификацияКонтракта> спецификации, ОбъемПоставленногоТовара объем,
			ILookup<string, СпецификацияКонтракта> спецификацииByName)
		{
			//	ищем нормальную спецификацию по PositionEISGUID
			var sps = спецификации.Where(x => !string.IsNullOrEmpty(x.PositionEisGuid) && x.PositionEisGuid == объем.ContractPositionEisGuid).ToList();
			// A match counts only if it is unique. Duplicates fall through to the next key.
			if (sps.Count == 1)
				return sps[0];

			//	ищем нормальную спецификацию по ContractPositionEisOrdinalNumber
			var sps2 = спецификации.Where(x => x.ContractPositionEisOrdinalNumber != null && объем.ContractPositionEisOrdinalNumber == x.ContractPositionEisOrdinalNumber).ToList();
			if (sps2.Count == 1)
				return sps2[0];

			//	и если ничего не найдено, то
			if (!string.IsNullOrEmpty(объем.Наименование) && спецификацииByName.Contains(объем.Наименование.Trim()))
			{
				// The delivered unit price is sum divided by volume, with a missing volume taken
				// as 1. For example, 300/3 = 100, so a unit price of 95 beats 120. A null
				// difference counts as distance 0.
				return спецификацииByName[объем.Наименование.Trim()].OrderBy(x => Math.Abs((x.ЦенаЗаЕдиницу - (объем.ПоставленоНаСумму / (объем.ОбъемПоставки ?? 1))) ?? 0))
					.FirstOrDefault();
			}

			return null;
		}

		private void ВосстановитьСсылкиОбъемовПоставокСоспецификациями(Контракт контракт)
		{
			var объемыПоставленныхТоваров = контракт.ИнформацияОбИсполнении.SelectMany(x => x.ДокументыОПоставке.SelectMany(xx => xx.ОбъемыПоСпецификациям)).ToList();
			// Specifications with an empty description are left out of the name lookup.
			var спецификацииByName = контракт.Спецификации.Where(x => !string.IsNullOrEmpty(x.Описание)).ToLookup(x => x.Описание.Trim(), x => x);

			foreach (var объем in объемыПоставленныхТоваров)
			{
				var спецификация = FindСпецификацияДляИсполнения(контракт.Спецификации, объем, спецификацииByName);
				// A volume with no matching specification keeps its existing specification GUID.
				if (спецификация != null)
				{
					объем.GuidСпецификации = спецификация.GUID;
				}
			}
		}

		private void ОбнулитьСуммуВСпецификациях(Контракт контракт)
		{
			if (!контракт.НевозможноОпределитьКоличество)
				return;

			foreach (var спецификация in контракт.Спецификации)
			{
				// A specification keeps its sum only when it has both a unit price and a quantity.
				if (спецификация.ЦенаЗаЕдиницу == null || !спецификация.Количество.HasValue)
					спецификация.Сумма = 0;
			}
		}
	}
}
