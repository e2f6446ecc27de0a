/*
 * Loads a single purchase from the procurement registry and merges it into an existing purchase
 * object. LoadЗакупка first fills in whichever of the purchase or contract registry numbers is
 * missing by asking the 44-law and 223-law external services. It then loads candidates for that
 * number pair, picks exactly one, stops on parsing errors and merges the chosen purchase into the
 * target. Digests taken before and after the merge tell the caller whether anything changed.
 * Missing numbers, ambiguity and validation failures come back as results built by ErrorResult or
 * ErrorsResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Eis.ContractsAndNotifications;
using Costs.Eis.ContractsAndNotifications.СозданиеЗакупокИзXml;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Costs.Server.ExternalServices;
using Costs.Server.ЗагрузкаЗакупокИзЕис.Digests;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Mirivex.Domain.Standard_1_2;

namespace Costs.Server.ЗагрузкаЗакупокИзЕис
{
	public class ЗагрузкаОднойЗакупкизЕисService
	{
		private readonly IЗагрузкаИзвещенийИКонтрактов44ExternalService загрузкаИзвещенийИКонтрактов44ExternalService;
		private readonly IЗагрузкаДокументов223ExternalService загрузкаДокументов223ExternalService;
		private readonly ЗакупкаEisLoadServiceWithCustomXmls закупкаEisLoadService;
		private readonly Mirivex.Domain.IUnitOfWorkFactory uowFactory;
		private readonly Mirivex.Clr.ILog log;
		/// <summary>
		/// One serializer instance is reused for the before and after digests of every call.
		/// </summary>
		private readonly ЗакупкаImportDigestSerializer digser = new ЗакупкаImportDigestSerializer();

		public ЗагрузкаОднойЗакупкизЕисService(
			IЗагрузкаИзвещенийИКонтрактов44ExternalService загрузкаИзвещенийИКонтрактов44ExternalService, 
			IЗагрузкаДокументов223ExternalService загрузкаДокументов223ExternalService, 
			ЗакупкаEisLoadServiceWithCustomXmls закупкаEisLoadService, 
			Mirivex.Domain.IUnitOfWorkFactory uowFactory, 
			Mirivex.Clr.ILog log)
		{
			this.загрузкаИзвещенийИКонтрактов44ExternalService = загрузкаИзвещенийИКонтрактов44ExternalService;
			this.загрузкаДокументов223ExternalService = загрузкаДокументов223ExternalService;
			this.закупкаEisLoadService = закупкаEisLoadService;
			this.uowFactory = uowFactory;
			this.log = log;
		}

		public ОднаЗакупкаLoadResult LoadЗакупка(ОднаЗакупкаLoadParams pars, CancellationToken cancellationToken)
		{
			// A contract number already stored on the target wins over the one in the parameters,
			// and both numbers are trimmed so that whitespace-only values count as missing below.
			string cn = pars.ЗакупкаToMergeTo.Контракт?.РеестровыйНомерКонтракта ?? pars.РеестровыйНомерКонтракта;
			cn = cn?.Trim();
			string pn = pars.ЗакупкаToMergeTo.ИнформацияОбИнтеграцииСООС?.РеестровыйНомерЗакупки;
			pn = pn?.Trim();
			// A missing procurement method is treated as НеУказан, which makes both the 44 and the
			// 223 lookup blocks below run.
			Mirivex.Domain.Standard_1_2.Закон закон = pars.ЗакупкаToMergeTo.СпособЗакупки?.Закон ??
			                                         Mirivex.Domain.Standard_1_2.Закон.НеУказан;

			if (string.IsNullOrWhiteSpace(cn) && string.IsNullOrWhiteSpace(pn))
				return ErrorResult("Нужно задать реестровый номер закупки или контракта");


			//поиск недостающего регномера для поиска источника данных по закупке
			if (закон == Mirivex.Domain.Standard_1_2.Закон.ФЗ_44 || закон == Mirivex.Domain.Standard_1_2.Закон.НеУказан)
			{
				// The 44-law lookups need the customer's registry number; without it nothing is
				// looked up here, though the 223 block may still fill the gap.
				if (!string.IsNullOrWhiteSpace(pars.ЗакупкаToMergeTo.Заказчик.РеестровыйНомерВСПЗ))
				{
					if (string.IsNullOrWhiteSpace(cn))
					{
						if (string.IsNullOrEmpty(pn))
							return ErrorResult("Не указаны реестровые номера закупки и контракта");

						var cns = GetCns44(pn, pars.ЗакупкаToMergeTo.Заказчик.РеестровыйНомерВСПЗ);
						// More than one match is ambiguous and is handed back to the user. Zero
						// matches leave the number null through SingleOrDefault, and the load goes
						// on with only the other number.
						if (cns.Count() > 1)
						{
							return ErrorResult($"Для извещения {pn} найдено несколько контрактов: {String.Join(", ", cns)}. Пожалуйста, укажите реестровый номер контракта");
						}

						cn = cns.SingleOrDefault();
					} else if (string.IsNullOrWhiteSpace(pn))
					{
						var pns = GetPns44(cn, pars.ЗакупкаToMergeTo.Заказчик.РеестровыйНомерВСПЗ);
						if (pns.Count() > 1)
						{
							return ErrorResult($"Для контракта {cn} найдено несколько извещений: {String.Join(", ", pns)}. Пожалуйста, укажите реестровый номер извещения");
						}

						pn = pns.SingleOrDefault();
					}
				}
			}

			// When the law is НеУказан and the 44 block already filled a number, this block treats
			// it as present and only looks up the one that is still missing.
			if (закон == Mirivex.Domain.Standard_1_2.Закон.ФЗ_223 || закон == Mirivex.Domain.Standard_1_2.Закон.НеУказан)
			{
				if (string.IsNullOrWhiteSpace(cn))
				{
					var cns = GetCns223(pn, pars.ЗакупкаToMergeTo.Заказчик);
					if (cns.Count() > 1)
					{
						return ErrorResult($"Для извещения {pn} найдено несколько контрактов: {String.Join(", ", cns)}. Пожалуйста, укажите реестровый номер контракта");
					}

					cn = cns.SingleOrDefault();
				} else if (string.IsNullOrWhiteSpace(pn))
				{
					var pns = GetPns223(cn, pars.ЗакупкаToMergeTo.Заказчик);
					if (pns.Count() > 1)
					{
						return ErrorResult($"Для контракта {cn} найдено несколько извещений: {String.Join(", ", pns)}. Пожалуйста, укажите реестровый номер извещения");
					}

					pn = pns.SingleOrDefault();
				}
			}

			ZakupkiEisIds ids = new ZakupkiEisIds();
			// The same pair goes into both the 223 and the 44 lists, so the load searches under
			// both laws; either number may still be null here.
			ids.PurchaseAndContract223Regnums = new List<PurchaseAndContractRegnumPair>() { new PurchaseAndContractRegnumPair() { cn = cn, pn = pn } };
			ids.PurchaseAndContract44Regnums = new List<PurchaseAndContractRegnumPair>() { new PurchaseAndContractRegnumPair() { cn = cn, pn = pn } };
			// The load service is given the caller's 223 supplier and performance data and then
			// loads for the target's customer, with a progress callback that does nothing.
			ЗакупкиImportResult importRes = закупкаEisLoadService.WithCustomПоставщик223(pars.Поставщик223).WithCustomИсполнения223(pars.Исполнения223).GetЗакупкиИзЕис(pars.ЗакупкаToMergeTo.Заказчик.Id,
				ids, x => { }, cancellationToken);

			Закупка закупка;
			ImportResultItem итогиПоискаНаДиске;
			// With several candidates, only a chosen law can narrow them, and exactly one must
			// match it. For example, law ФЗ_44 with one 44 candidate and one 223 candidate picks
			// the 44 one, while НеУказан with the same two candidates is an error.
			if (importRes.ImportResultItems.Count > 1)
			{
				if (закон != Mirivex.Domain.Standard_1_2.Закон.НеУказан)
				{
					var scopedByChosenLaw = importRes.ImportResultItems.Values.Where(x => x.ImportedЗакупка.СпособЗакупки.Закон == закон).ToList();
					if (scopedByChosenLaw.Count > 1)
						return ErrorResult($"Найдено несколько закупок по выбранному закону {закон.GetDescription()}");
					if (scopedByChosenLaw.Count == 0)
						return ErrorResult($"Неоднозначный выбор закупок для загрузки");


					итогиПоискаНаДиске = scopedByChosenLaw.Single();
					закупка = итогиПоискаНаДиске.ImportedЗакупка;
				} else
					return ErrorResult($"Неоднозначный выбор закупок для загрузки");
			} else
			{
				if (importRes.ImportResultItems.Count == 0)
					return ErrorResult($"Закупка не найдена");
				итогиПоискаНаДиске = importRes.ImportResultItems.Values.Single();
				закупка = итогиПоискаНаДиске.ImportedЗакупка;
			}

			// Parsing errors stop the load before the target is touched, while warnings are
			// carried into the success result.
			ValidationResult validationRes = итогиПоискаНаДиске.ЗакупкаParsingErrorsAndWarnings;
			
			if (validationRes.HasErrors())
			{
				return ErrorsResult(validationRes.Errors.Select(x => x.Message));
			}

			var контрактыПоставщиков = pars.Исполнения223;
			bool мы_загрузили_исполнения = контрактыПоставщиков != null && контрактыПоставщиков.Any();
			// withLKInfo is turned on when the caller supplied a non-empty list of 223
			// performances or a 223 supplier contract.
			bool мы_загрузили_контракт_с_поставщиком = pars.Поставщик223 != null;

			// Both digests are taken of the target itself, before and after PerformMerge changes
			// it in place, so a difference between them shows that the merge altered something.
			var digest_до_мержа = digser.MakeDigest(pars.ЗакупкаToMergeTo, true);

			new PurchaseDataMerger(log).PerformMerge(pars.ЗакупкаToMergeTo, 
				src: закупка, 
				partsToOverwrite: pars.PartsToImport,
				толькоРеестровыеНомера: pars.ТолькоРеестровыеНомераИИдентификаторы,
				withLKInfo: мы_загрузили_исполнения || мы_загрузили_контракт_с_поставщиком);

			var digest_после_мержа = digser.MakeDigest(pars.ЗакупкаToMergeTo, true);

			return new ОднаЗакупкаLoadResult
			{
				Success = true,
				Warnings = validationRes.Warnings.Select(x => x.Message).ToList(),
				PartsToImport = pars.PartsToImport,
				ЗакупкаChangedByMerge = !digest_до_мержа.Equals(digest_после_мержа),
				ЗакупкаMerged = (Закупка)pars.ЗакупкаToMergeTo
			};
		}

		/// <summary>
		/// This helper and the three below block on the task through Result, so the call waits for
		/// the external service, and a failure surfaces as an AggregateException.
		/// </summary>
		private System.Collections.Generic.IList<string> GetPns44(string cn, string реестровыйНомерВСПЗ)
		{
			return загрузкаИзвещенийИКонтрактов44ExternalService.GetNotificationIdsByCn(cn, реестровыйНомерВСПЗ).Result;
		}

		private System.Collections.Generic.IList<string> GetCns44(string pn, string реестровыйНомерВСПЗ)
		{
			return загрузкаИзвещенийИКонтрактов44ExternalService.GetGontractIdsByPn(pn, реестровыйНомерВСПЗ).Result;
		}

		private System.Collections.Generic.IList<string> GetPns223(string cn, Заказчик заказчик)
		{
			// The 223 lookups identify the customer by INN and KPP instead of the registry number
			// that the 44 lookups use.
			return загрузкаДокументов223ExternalService.GetNotificationIdsByCn(cn, заказчик.ИНН, заказчик.КПП).Result;
		}

		private System.Collections.Generic.IList<string> GetCns223(string pn, Заказчик заказчик)
		{
			return загрузкаДокументов223ExternalService.GetGontractIdsByPn(pn, заказчик.ИНН, заказчик.КПП).Result;
		}

		private static ОднаЗакупкаLoadResult ErrorResult(string msg)
		{
			// An error result sets only Errors, and Success keeps its default.
			return ErrorsResult(new[] { msg });
		}

		private static ОднаЗакупкаLoadResult ErrorsResult(System.Collections.Generic.IEnumerable<string> msgs)
		{
			return new ОднаЗакупкаLoadResult
			{
				Errors = msgs.ToList()
			};
		}
	}
}
