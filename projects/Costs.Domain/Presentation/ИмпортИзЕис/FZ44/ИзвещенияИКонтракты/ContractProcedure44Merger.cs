/*
 * Converts deserialized contract procedure records into domain execution-information objects, then
 * offers a separate pruning step for the merged set. ReadContractProcedures creates one
 * destination per source and fills it in fixed passes: refunds, then deliveries for every
 * procedure, then payments, then penalties, termination, obligation termination and write-offs.
 * Deliveries from all procedures must exist before payments are read, because payment links are
 * resolved against that combined list. Warnings collect in this instance's ValidationResult and in
 * the penalty merger's own result, and the public property joins both. RemoveNotActual is meant to
 * run afterwards on the merged collection.
 */
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Costs.Eis;
using Costs.Eis.ContractsAndNotifications.FZ44Deserialization;
using Costs.Eis.Scheme.Fz44;
using Mirivex.Helpers;
using MoreLinq;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using static System.StringComparison;

namespace Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты
{
	public class ContractProcedure44Merger
	{
		/// <summary>
		/// Collects warnings from this instance's parsing steps; nothing in this class clears it,
		/// so one instance reused for several imports keeps earlier warnings.
		/// </summary>
		private ValidationResult validationResult = new ValidationResult();

		/// <summary>
		/// Penalty merging is delegated here; it keeps its own ValidationResult, which the
		/// ValidationResult property merges with this one.
		/// </summary>
		private ContractProcedureНеустойкаMerger неустойкаMerger;

        /// <summary>
        /// Read only when drug quantities are built, to mark whether their counts are in packages.
        /// </summary>
        private ContractProcedure44MergerSettings settings;

        /// <summary>
        /// Lets an expression record a warning and yield null or zero for T in the same step.
        /// </summary>
        private T WarnReturnDefault<T>(string msg)
		{
			Warn(msg);
			return default;
		}

		private void Warn(string msg)
		{
			validationResult.AddWarning(msg);
		}


        /// <summary>
        /// The default settings treat drug delivery quantities as counts of packages.
        /// </summary>
        public ContractProcedure44Merger() : this(new ContractProcedure44MergerSettings
                                      {
                                          ПоставкаЛекарствВУпаковках = true
                                      })
        {
        }

		public ContractProcedure44Merger(ContractProcedure44MergerSettings settings)
		{
			// Settings are rejected here rather than later, because the drug-volume builder
			// dereferences them while reading deliveries.
			if (settings == null)
			{
				throw new ArgumentNullException();
			}
			this.settings = settings;
			неустойкаMerger = new ContractProcedureНеустойкаMerger();
		}

		public ValidationResult ValidationResult
		{
			get
			{
				// Builds a new object on every read: this merger's warnings first, then the
				// penalty merger's. Changes to the returned object do not reach either source.
				ValidationResult result = new ValidationResult();
				result.AddFromAnotherValidationResult(this.validationResult);
				result.AddFromAnotherValidationResult(неустойкаMerger.ValidationResult);
				return result;
			}
		}

		public List<ИнформацияОбИсполнении> ReadContractProcedures(IEnumerable<zfcs_contractProcedure2015Type> procedures, bool loadFulfilledCost = false)
		{
            // Every procedure is marked as not cancelled. This overload defaults loadFulfilledCost
            // to false, while the list overload defaults it to true.
            return ReadContractProcedures(procedures.Select(x => (x, false)).ToList(), loadFulfilledCost);
		}
		
		public List<ИнформацияОбИсполнении> ReadContractProcedures(List<(zfcs_contractProcedure2015Type тип, bool отменен)> procedures, bool loadFulfilledCost = true)
		{
            // Keeps each source next to its destination so the later passes can walk the same
            // pairs in input order.
            List<ContractProcedureMergeTime> time = new List<ContractProcedureMergeTime>();
			foreach ((zfcs_contractProcedure2015Type тип, bool отменен) procedure in procedures)
			{
                var item = procedure.тип;
                var canceled = procedure.отменен;
                // Stays null when the XML flag is unset. This date is passed on to every document
                // as its publication date and is compared later by RemoveNotActual.
                DateTime? publishDate = item.publishDateSpecified ? item.publishDate : (DateTime?)null;
				// Fields with an XML "Specified" flag are copied only when the flag is set, so a
				// default 0 from the deserializer is not taken for a real version, id or SID.
				ИнформацияОбИсполнении информацияОбИсполнении = new ИнформацияОбИсполнении
				{
					НомерИсполненияВРамкахЭтапа = item.executions?.ordinalNumber,
					НомерРедакции = item.versionNumber,
					ДатаПубликацииСведений = publishDate,
					VersionNumber = item.versionNumberSpecified ? item.versionNumber : (int?)null,
					EisXmlId = item.idSpecified ? item.id : (long?)null,
					НомерОборонногоКонтракта = item.defenseContractNumber,
					Canceled = canceled,
					ExternalId = item.externalId,
					SID = (item.sidSpecified ? item.sid : (long?)null)
				};
				time.Add(new ContractProcedureMergeTime
				{
					Source = item,
					Destination = информацияОбИсполнении
				});
			}
			// Refunds and overpayments depend on nothing else, so they are read first.
			foreach (ContractProcedureMergeTime t in time)
			{
				MergeВозвратыИПереплаты(t.Destination, t.Source.refundOverpaymentsInfo);
			}
			// Deliveries for every procedure are built before any payment is read, so the next
			// step can see all of them.
			foreach (ContractProcedureMergeTime t in time)
			{
				MergeПоставки(t.Destination, t.Source.executions, t.Destination.ДатаПубликацииСведений, loadFulfilledCost);
			}
			// Flattens deliveries across all procedures, since a payment in one procedure can
			// point by SID or ExternalSid to a delivery published in another.
			List<Costs.Domain.Контракты.ДокументОПоставке> всеПоставки = (from x in time
				select x.Destination).SelectMany((ИнформацияОбИсполнении x) => x.ДокументыОПоставке).ToList();
			// Payments are read only after the combined delivery list is complete; reversing these
			// passes would leave payment links unresolved.
			foreach (ContractProcedureMergeTime t in time)
			{
				MergeОплатыИФейковыеДокументы(всеПоставки, t.Destination, t.Source.executions, t.Destination.ДатаПубликацииСведений, loadFulfilledCost);
			}
			foreach (ContractProcedureMergeTime t in time)
			{
				неустойкаMerger.MergeНеустойки(t.Destination, t.Source.penalties);
				MergeРасторжение(t.Destination, t.Source.termination);
				MergeПрекращениеОбязательств(t.Destination, t.Source.obligationsTermination);
				MergeСписаниеНеустойки(t.Destination, t.Source.delayWriteOffPenalties?.writeOffPenalties);
			}
			// Results come back in the same order as the input.
			return time.Select((ContractProcedureMergeTime x) => x.Destination).ToList();
		}

		public void RemoveNotActual(ICollection<ИнформацияОбИсполнении> информацияОбИсполнении, bool этапССидомУбиваетБезСида = false)
		{
			// Every rule is evaluated against the full, unmodified collection before anything is
			// removed, so a record that is about to be dropped can still make another record
			// obsolete.
			List<Costs.Domain.Контракты.ИнформацияОбИсполнении> obsoleteBySids = GetObsoletesByProcSids(информацияОбИсполнении);
			List<Costs.Domain.Контракты.ИнформацияОбИсполнении> obsoleteWithЭтапSid = GetObsoletesByVersionsWithЭтапSid(информацияОбИсполнении);
			List<Costs.Domain.Контракты.ИнформацияОбИсполнении> obsoleteWithoutЭтапSid = GetObsoletesByVersionsWithoutЭтапSid(информацияОбИсполнении, этапССидомУбиваетБезСида);
			List<Costs.Domain.Контракты.ИнформацияОбИсполнении> canceled = информацияОбИсполнении.Where((Costs.Domain.Контракты.ИнформацияОбИсполнении x) => x.Canceled).ToList();
			List<Costs.Domain.Контракты.ИнформацияОбИсполнении> empty = GetEmptyИнформацияОбИсполнении(информацияОбИсполнении);
			// Distinct keeps a record once when it matches several rules. Example: a cancelled
			// record with an older SID duplicate appears in both canceled and obsoleteBySids, but
			// Remove runs for it only once.
			obsoleteWithЭтапSid.Concat(empty).Concat(canceled).Concat(obsoleteWithoutЭтапSid)
				.Concat(obsoleteBySids)
				.Distinct()
				.ToList()
				.ForEach((Costs.Domain.Контракты.ИнформацияОбИсполнении x) => информацияОбИсполнении.Remove(x));
			// Runs on what survived the first sweep. Among records that carry a termination, only
			// the one with the latest publication date is kept.
			GetObsoletesByРасторжения(информацияОбИсполнении).ForEach((Costs.Domain.Контракты.ИнформацияОбИсполнении x) => информацияОбИсполнении.Remove(x));
		}

		internal List<Costs.Domain.Контракты.ИнформацияОбИсполнении> GetObsoletesByProcSids(ICollection<Costs.Domain.Контракты.ИнформацияОбИсполнении> информацияОбИсполнении)
		{
			// A record is obsolete when another record with the same SID has a strictly later
			// publication date. Equal dates keep both records, and a competitor without a date
			// never wins, because a lifted comparison with null is false.
			return информацияОбИсполнении.Where((Costs.Domain.Контракты.ИнформацияОбИсполнении x) => x.SID.HasValue && x.ДатаПубликацииСведений.HasValue && информацияОбИсполнении.Any((Costs.Domain.Контракты.ИнформацияОбИсполнении xx) => xx != x && xx.SID == x.SID && (xx.ДатаПубликацииСведений > x.ДатаПубликацииСведений))).ToList();
		}

		internal List<Costs.Domain.Контракты.ИнформацияОбИсполнении> GetObsoletesByVersionsWithЭтапSid(ICollection<Costs.Domain.Контракты.ИнформацияОбИсполнении> информацияОбИсполнении)
		{
			// Both a higher version and a later publication date are required within the same
			// execution number and stage SID. Example: versions 1 and 2 of execution 3 in one
			// stage, with version 2 published later, drop version 1. If version 2 was published
			// earlier, both are kept.
			return информацияОбИсполнении.Where((Costs.Domain.Контракты.ИнформацияОбИсполнении x) => x.НомерИсполненияВРамкахЭтапа.HasValue && x.VersionNumber.HasValue && x.ДатаПубликацииСведений.HasValue && x.ЭтапSID.HasValue && информацияОбИсполнении.Any((Costs.Domain.Контракты.ИнформацияОбИсполнении xx) => xx != x && xx.НомерИсполненияВРамкахЭтапа == x.НомерИсполненияВРамкахЭтапа && xx.VersionNumber > x.VersionNumber && xx.ЭтапSID == x.ЭтапSID && (xx.ДатаПубликацииСведений > x.ДатаПубликацииСведений))).ToList();
		}

		internal List<Costs.Domain.Контракты.ИнформацияОбИсполнении> GetObsoletesByVersionsWithoutЭтапSid(ICollection<Costs.Domain.Контракты.ИнформацияОбИсполнении> информацияОбИсполнении, bool этапССидомУбиваетБезСида)
		{
			// Applies only to records that have no stage SID but do have a stage end date. A
			// competitor must have the same end date and execution number, a higher version and a
			// later date. It must also lack a stage SID, unless этапССидомУбиваетБезСида lets a
			// stage-SID record win too.
			return информацияОбИсполнении.Where((Costs.Domain.Контракты.ИнформацияОбИсполнении x) => x.НомерИсполненияВРамкахЭтапа.HasValue && x.VersionNumber.HasValue && x.ДатаПубликацииСведений.HasValue && !x.ЭтапSID.HasValue && x.ЭтапEndDate.HasValue && информацияОбИсполнении.Any((Costs.Domain.Контракты.ИнформацияОбИсполнении xx) => xx != x && xx.НомерИсполненияВРамкахЭтапа == x.НомерИсполненияВРамкахЭтапа && xx.VersionNumber > x.VersionNumber && (этапССидомУбиваетБезСида || !xx.ЭтапSID.HasValue) && (xx.ЭтапEndDate == x.ЭтапEndDate) && (xx.ДатаПубликацииСведений > x.ДатаПубликацииСведений))).ToList();
		}

		internal List<Costs.Domain.Контракты.ИнформацияОбИсполнении> GetObsoletesByРасторжения(ICollection<Costs.Domain.Контракты.ИнформацияОбИсполнении> информацияОбИсполнении)
		{
			// Ordering by descending date puts null dates last, and the sort is stable. Example:
			// terminated records published on days 1, 2 and 3 keep day 3. With a tie, the earlier
			// one in collection order is kept.
			return информацияОбИсполнении.Where((Costs.Domain.Контракты.ИнформацияОбИсполнении x) => x.Расторжение != null)
				.OrderByDescending((Costs.Domain.Контракты.ИнформацияОбИсполнении x) => x.ДатаПубликацииСведений)
				.Skip(1)
				.ToList();
		}

		internal List<Costs.Domain.Контракты.ИнформацияОбИсполнении> GetEmptyИнформацияОбИсполнении(ICollection<Costs.Domain.Контракты.ИнформацияОбИсполнении> информацияОбИсполнении)
		{
			// A record counts as empty when it has no execution documents, penalties, overpayments
			// or refunds, termination, obligation termination or write-off. Stage fields and
			// header fields alone do not count. Null penalty or payment collections are treated as
			// empty.
			return информацияОбИсполнении.Where((Costs.Domain.Контракты.ИнформацияОбИсполнении x) => !x.ВсеДокументыОбИсполнении.Any() && (x.Неустойки == null || !x.Неустойки.Any()) && (x.ВозвратыПереплат == null || !x.ВозвратыПереплат.Any()) && (x.Переплаты == null || !x.Переплаты.Any()) && x.Расторжение == null && x.ПрекращениеОбязательств == null && x.СписанияНеустойкиШтрафаПени == null).ToList();
		}

		public void MergeЗакрытНаСайтеГосЗакупок([JetBrains.Annotations.NotNull] Costs.Domain.Контракты.Контракт контракт, [JetBrains.Annotations.NotNull] zfcs_contractProcedure2015Type contractProcedure)
		{
			// When the current stage is not specified, the flag keeps whatever value the contract
			// already had.
			if (contractProcedure.currentContractStageSpecified)
			{
				контракт.ЗакрытНаСайтеГосЗакупок = КонтрактЗакрытНаООС(contractProcedure.currentContractStage);
			}
		}

		/// <summary>
		/// Amounts are parsed with the invariant culture using decimal.Parse. A missing or
		/// malformed sum throws out of ReadContractProcedures instead of adding a warning.
		/// </summary>
		private void MergeВозвратыИПереплаты(ИнформацияОбИсполнении mergeInИнформацияОбИсполнении, zfcs_contractProcedure2015TypeRefundOverpaymentsInfo refundOverpaymentsInfo)
		{
			if (refundOverpaymentsInfo?.refundOverpaymentInfo == null)
			{
				return;
			}
			foreach (var item in refundOverpaymentsInfo.refundOverpaymentInfo)
			{
				if (item.amountOverpaidsInfo != null)
				{
					foreach (var item2 in item.amountOverpaidsInfo)
					{
						mergeInИнформацияОбИсполнении.ПереплатаИВозвратПереплатыCollections.AddПереплата(new Переплата
						{
							Дата = item2.overpaidDate,
							Сумма = decimal.Parse(item2.amountOverpaidSum, CultureInfo.InvariantCulture)
						});
					}
				}
				// An entry can list overpayments without any refunds; in that case only the
				// overpayments above are added.
				if (item.amountRefundsInfo == null)
				{
					continue;
				}
				foreach (var item3 in item.amountRefundsInfo)
				{
					mergeInИнформацияОбИсполнении.ПереплатаИВозвратПереплатыCollections.AddВозвратПереплаты(new ВозвратПереплаты
					{
						Дата = item3.refundDate,
						Сумма = decimal.Parse(item3.amountRefundSum, CultureInfo.InvariantCulture)
					});
				}
			}
		}

		/// <summary>
		/// Sets stage data and the completion flag, then turns execution and acceptance documents
		/// into deliveries. Items that fail the currency check are skipped completely. Payment
		/// items are ignored here and read in the later payment pass.
		/// </summary>
		private void MergeПоставки(ИнформацияОбИсполнении mergeInИнформацияОбИсполнении, zfcs_contractProcedure2015TypeExecutions исполнение, DateTime? publishDate, bool loadFulfilledCost)
		{
			if (исполнение == null)
			{
				return;
			}
			MergeЭтап(mergeInИнформацияОбИсполнении, исполнение.stage);
			// Each call overwrites this flag with the value from the current source.
			mergeInИнформацияОбИсполнении.ИсполнениеЗавершено = исполнение.finalStageExecution;
			zfcs_contractProcedure2015TypeExecutionsExecution[] execution = исполнение.execution;
			foreach (zfcs_contractProcedure2015TypeExecutionsExecution item in execution)
			{
				if (ContractProcedureParseHelper.CheckCurrency(item.currency))
				{
					// Each document kind has its own builder. AddIfValid receives the warning text
					// to use when the built delivery does not pass its check.
					switch (item.Item)
					{
					case zfcs_contractProcedure2015TypeExecutionsExecutionDocExecution _:
					{
						ДокументОПоставке поставкаDocExecution = GetПоставкаDocExecution(item, publishDate, loadFulfilledCost);
						if (поставкаDocExecution != null)
						{
							ContractProcedureParseHelper.AddIfValid(поставкаDocExecution, mergeInИнформацияОбИсполнении.ДокументыОПоставке, "Не удалось загрузить поставку");
						}
						break;
					}
					case zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptance _:
					{
						ДокументОПоставке поставкаDocAcceptance = GetПоставкаDocAcceptance(item, publishDate, loadFulfilledCost);
						if (поставкаDocAcceptance != null)
						{
							ContractProcedureParseHelper.AddIfValid(поставкаDocAcceptance, mergeInИнформацияОбИсполнении.ДокументыОПоставке, "Не удалось загрузить поставку");
						}
						break;
					}
					}
				}
			}
		}

		/// <summary>
		/// For each payment item that passes the currency check, this builds the payment, swaps its
		/// delivery links for real deliveries from всеПоставки, and may build a delivery from the
		/// payment's own quantities. It then adds payments derived from the paid sums of delivery
		/// documents.
		/// </summary>
		private void MergeОплатыИФейковыеДокументы(List<ДокументОПоставке> всеПоставки, ИнформацияОбИсполнении mergeInИнформацияОбИсполнении, zfcs_contractProcedure2015TypeExecutions исполнение, DateTime? publishDate, bool loadFulfilledCost)
		{
			if (исполнение == null)
			{
				return;
			}
			zfcs_contractProcedure2015TypeExecutionsExecution[] execution = исполнение.execution;
			foreach (zfcs_contractProcedure2015TypeExecutionsExecution item in execution)
			{
				if (ContractProcedureParseHelper.CheckCurrency(item.currency) && item.Item is zfcs_contractProcedure2015TypeExecutionsExecutionPayDoc)
				{
					ДокументОбОплате оплата = GetОплата(item, publishDate);
					if (оплата != null)
					{
						ContractProcedureParseHelper.AddIfValid(оплата, mergeInИнформацияОбИсполнении.ДокументыОбОплате, "Не удалось загрузить оплату");
					}
					// This swap changes the payment's link list in place. It must run after the
					// payment is built, because that step creates the placeholder links being
					// swapped.
					GetПоставкаFromОплата(item, publishDate, всеПоставки, оплата);
					// A delivery is built from the payment only when the payment item carries
					// quantity lists; otherwise null comes back and nothing is added.
					ДокументОПоставке поставкаFromОплатаБезЯвныхСвязейСПоставкой = GetПоставкаFromОплатаБезЯвныхСвязейСПоставкой(item, publishDate, оплата, loadFulfilledCost);
					if (поставкаFromОплатаБезЯвныхСвязейСПоставкой != null)
					{
						ContractProcedureParseHelper.AddIfValid(поставкаFromОплатаБезЯвныхСвязейСПоставкой, mergeInИнформацияОбИсполнении.ДокументыОПоставке, "Не удалось создать поставку из оплаты");
					}
				}
			}
			// Payments implied by delivery documents are added after the explicit payments in the
			// loop above.
			CreateОплатыИзПоставок(mergeInИнформацияОбИсполнении, исполнение.execution, publishDate);
		}

		/// <summary>
		/// Only delivery execution items that pass the currency check and have a non-zero paid sum
		/// produce a payment, marked ЗагруженИзПоставки. Example: paid "1500.50" gives
		/// ФактическиОплачено 1500.50 and a title built from the document date (dd.MM.yyyy), name
		/// and number.
		/// </summary>
		private void CreateОплатыИзПоставок(ИнформацияОбИсполнении mergeInИнформацияОбИсполнении, zfcs_contractProcedure2015TypeExecutionsExecution[] executions, DateTime? publishDate)
		{
			if (!executions.Any())
			{
				return;
			}
			foreach (zfcs_contractProcedure2015TypeExecutionsExecution item in from x in executions
				where x.Item is zfcs_contractProcedure2015TypeExecutionsExecutionDocExecution && ContractProcedureParseHelper.CheckCurrency(x.currency)
				select x)
			{
				// An unparseable or missing paid value becomes 0, so that item is skipped silently
				// instead of raising a warning.
				if (!ContractProcedureParseHelper.TryParseDecimal(item.paid, out decimal сумма))
				{
					сумма = 0m;
				}
				if (сумма != 0m)
				{
					ДокументОбОплате оплата = new ДокументОбОплате
					{
						ЗагруженИзПоставки = true
					};
					zfcs_contractProcedure2015TypeExecutionsExecutionDocExecution docExecution = item.Item as zfcs_contractProcedure2015TypeExecutionsExecutionDocExecution;
					оплата.Дата = docExecution.documentDate;
					оплата.ДатаПубликации = RoundDate(publishDate);
					оплата.НазваниеДокумента = string.Format("Оплата за поставку (от {0:dd.MM.yyyy}; {1}; {2})", docExecution.documentDate, docExecution.name, docExecution.documentNum);
					оплата.НомерДокумента = docExecution.documentNum;
					оплата.ФактическиОплачено = сумма;
					// The product text is cut to 4000 characters.
					оплата.ОбъемПоставленногоТовара = item.product.TrimLength(4000);
					ContractProcedureParseHelper.AddIfValid(оплата, mergeInИнформацияОбИсполнении.ДокументыОбОплате, "Не удалось создать оплату");
				}
			}
		}

		/// <summary>
		/// Builds a payment from a payment document item. Parse problems go to this merger's
		/// validationResult through the helper, with 0 passed as the fallback amount.
		/// </summary>
		internal ДокументОбОплате GetОплата(zfcs_contractProcedure2015TypeExecutionsExecution item, DateTime? publishDate)
		{
			ДокументОбОплате оплата = new ДокументОбОплате();
			zfcs_contractProcedure2015TypeExecutionsExecutionPayDoc payDoc = item.Item as zfcs_contractProcedure2015TypeExecutionsExecutionPayDoc;
			оплата.Дата = payDoc.documentDate;
			оплата.ДатаПубликации = RoundDate(publishDate);
			оплата.НазваниеДокумента = payDoc.documentName;
			оплата.НомерДокумента = payDoc.documentNum;
			оплата.ФактическиОплачено = ContractProcedureParseHelper.ParseDecimal(item.paid, "Не удалось определить сумму оплаты", 0.0m, validationResult);
			оплата.ОбъемПоставленногоТовара = item.product;
			// An advance payment sets ОплатаАванса; a payment against acceptance documents clears
			// it and collects links. Any other type, or no type at all, leaves both the flag and
			// the links at their defaults.
			if (payDoc.payDocTypeInfo != null)
			{
				if (payDoc.payDocTypeInfo.Item is zfcs_contractProcedure2015TypeExecutionsExecutionPayDocPayDocTypeInfoAdvancePaymentPayDoc)
				{
					оплата.ОплатаАванса = true;
				}
				else if (payDoc.payDocTypeInfo.Item is zfcs_contractProcedure2015TypeExecutionsExecutionPayDocPayDocTypeInfoDocAcceptancePayDoc)
				{
					оплата.ОплатаАванса = false;
					zfcs_contractProcedure2015TypeExecutionsExecutionPayDocPayDocTypeInfoDocAcceptancePayDoc cinfo = payDoc.payDocTypeInfo.Item as zfcs_contractProcedure2015TypeExecutionsExecutionPayDocPayDocTypeInfoDocAcceptancePayDoc;
					оплата.ДокументыОПоставке = new List<ДокументОПоставке>();
					// Each link becomes a placeholder delivery holding only its number, SID,
					// ExternalSid and date. GetПоставкаFromОплата later replaces the ones that
					// match a real delivery.
					foreach (zfcs_contractProcedure2015TypeExecutionsExecutionPayDocPayDocTypeInfoDocAcceptancePayDocDocAcceptance compliance in cinfo.payDocToDocAcceptanceCompliances)
					{
						ДокументОПоставке item2 = new ДокументОПоставке
						{
							НомерДокумента = compliance.documentNum
						};
						if (compliance.sidSpecified)
						{
							item2.SID = compliance.sid;
						}
						if (!string.IsNullOrEmpty(compliance.externalSid))
						{
							item2.ExternalSid = compliance.externalSid;
						}
						if (compliance.documentDateSpecified)
						{
							item2.Дата = compliance.documentDate;
						}
						оплата.ДокументыОПоставке.Add(item2);
					}
				}
			}
			// VAT on a payment is always stored as a ruble amount, never as a percent.
			оплата.НДС = new НДС
			{
				ЗначениеНДС = ContractProcedureParseHelper.ParseNullableDecimal(item.paidVAT, "Не удалось определить значение НДС", 0.0m, validationResult),
				СпособРасчетаНДС = СпособРасчетаНДС.Рубли
			};
			оплата.ИнформацияОНенадлежащемИсполнении = item.improperExecutionText;
			return оплата;
		}

		/// <summary>
		/// Drops the time of day, so every document publication date set by this class falls at
		/// midnight.
		/// </summary>
		private static DateTime? RoundDate(DateTime? t)
		{
			if (!t.HasValue)
			{
				return null;
			}
			return t.Value.Date;
		}

		/// <summary>
		/// If the item has no quantity lists, only the free-text product is stored. Otherwise
		/// per-specification volumes are built, drug lines first and then the others, and the
		/// free-text product is not stored.
		/// </summary>
		internal ДокументОПоставке GetПоставкаDocExecution(zfcs_contractProcedure2015TypeExecutionsExecution item, DateTime? publishDate, bool loadFulfilledCost)
		{
			ДокументОПоставке поставка = new ДокументОПоставке();
			zfcs_contractProcedure2015TypeExecutionsExecutionDocExecution docExecution = item.Item as zfcs_contractProcedure2015TypeExecutionsExecutionDocExecution;
			поставка.Дата = docExecution.documentDate;
			поставка.ДатаПубликации = RoundDate(publishDate);
			поставка.КодТипаДокумента = docExecution.code;
			поставка.НомерДокумента = docExecution.documentNum;
			if (docExecution.deliveryAcceptDateSpecified)
			{
				поставка.ДатаПодписания = docExecution.deliveryAcceptDate;
			}
			поставка.ИнформацияОНенадлежащемИсполнении = item.improperExecutionText;
			if (item.quantityContractSubjects == null && item.quantityDrugContractSubjects == null)
			{
				поставка.ОбъемПоставленногоТовара = item.product;
				return поставка;
			}
			// A missing drug or non-drug list counts as empty, so an item with only one list still
			// builds a volume collection.
			IList<ОбъемПоставленногоТовара> drugs = (item.quantityDrugContractSubjects?.quantityDrugContractSubject?.ToList() ?? Enumerable.Empty<zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubject>()).Select(CreateОбъемПоставленногоТовараDrugs).ToList();
			IList<ОбъемПоставленногоТовара> noDrugs = (item.quantityContractSubjects?.quantityContractSubject?.ToList() ?? Enumerable.Empty<zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubject>()).Select((zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubject x) => CreateОбъемПоставленногоТовараNoDrugs(x, loadFulfilledCost)).ToList();
			поставка.ОбъемыПоСпецификациям = drugs.Concat(noDrugs).ToList();
			return поставка;
		}

		/// <summary>
		/// Builds an acceptance-document delivery. Unlike execution documents, it also keeps SID
		/// and ExternalSid for payment linking, tax and penalty reductions, the supplier account
		/// SID and VAT data for electronic acceptance.
		/// </summary>
		internal ДокументОПоставке GetПоставкаDocAcceptance(zfcs_contractProcedure2015TypeExecutionsExecution item, DateTime? publishDate, bool loadFulfilledCost)
		{
			ДокументОПоставке поставка = new ДокументОПоставке();
			zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptance docAcceptance = item.Item as zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptance;
			поставка.Дата = docAcceptance.documentDate;
			поставка.ДатаПубликации = RoundDate(publishDate);
			поставка.КодТипаДокумента = docAcceptance.code;
			поставка.НомерДокумента = docAcceptance.documentNum;
			if (docAcceptance.sidSpecified)
			{
				поставка.SID = docAcceptance.sid;
			}
			if (!string.IsNullOrEmpty(docAcceptance.externalSid))
			{
				поставка.ExternalSid = docAcceptance.externalSid;
			}
			if (docAcceptance.deliveryAcceptDateSpecified)
			{
				поставка.ДатаПодписания = docAcceptance.deliveryAcceptDate;
			}
			// When both dates are specified, the EDI acceptance date overrides the plain one
			// because it is assigned second.
			if (docAcceptance.deliveryAcceptDateEDISpecified)
			{
				поставка.ДатаПодписания = docAcceptance.deliveryAcceptDateEDI;
			}
			поставка.ИнформацияОНенадлежащемИсполнении = item.improperExecutionText;
			if (item.quantityContractSubjects == null && item.quantityDrugContractSubjects == null)
			{
				поставка.ОбъемПоставленногоТовара = item.product;
				return поставка;
			}
			IList<ОбъемПоставленногоТовара> drugs = (item.quantityDrugContractSubjects?.quantityDrugContractSubject?.ToList() ?? Enumerable.Empty<zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubject>()).Select(CreateОбъемПоставленногоТовараDrugs).ToList();
			IList<ОбъемПоставленногоТовара> noDrugs = (item.quantityContractSubjects?.quantityContractSubject?.ToList() ?? Enumerable.Empty<zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubject>()).Select((zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubject x) => CreateОбъемПоставленногоТовараNoDrugs(x, loadFulfilledCost)).ToList();
			поставка.ОбъемыПоСпецификациям = drugs.Concat(noDrugs).ToList();
			// The readers return null for null entries, and those entries are filtered out here.
			if (docAcceptance.amountsReducedByTaxesInfo?.amountsReducedByTaxeInfo?.Length > 0)
			{
				поставка.СуммыУменьшенияНаНалог = (from x in docAcceptance.amountsReducedByTaxesInfo.amountsReducedByTaxeInfo.Select(ReadСуммаУменшенияНаНалог)
					where x != null
					select x).ToList();
			}
			if (docAcceptance.holdingUnfulfilledClaimsPenaltiesSumsInfo?.holdingUnfulfilledClaimsPenaltiesSumInfo?.Length > 0)
			{
				поставка.СуммыУменьшенияНаНеустойку = (from x in docAcceptance.holdingUnfulfilledClaimsPenaltiesSumsInfo.holdingUnfulfilledClaimsPenaltiesSumInfo.Select(ReadСуммаУменшенияНаНеустойку)
					where x != null
					select x).ToList();
			}
			if (docAcceptance.Item is zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceSupplierAccountsDetailContractInfo info && info.sidSpecified)
			{
				поставка.ПлатежныеРеквизитыПоставщикаSid = info.sid;
			}
			// True only when the flag is both specified and set; this gates
			// CalculateЭлектронноеАктирование.
			поставка.IsCalculateVATTotals = docAcceptance.isCalculateVATTotalsSpecified && docAcceptance.isCalculateVATTotals;
			zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceVATRateSumInfo[] vATRateSumsInfo = docAcceptance.VATRateSumsInfo;
			// VATRate is set only when there is exactly one VAT entry: the code "R0" gives 0,
			// otherwise that entry's sum is parsed and an unparseable sum becomes 0. With no
			// entries or several entries, VATRate is left unset.
			if (vATRateSumsInfo != null && vATRateSumsInfo.Length == 1)
			{
				zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceVATRateSumInfo res = vATRateSumsInfo[0];
				VATRef vATRateInfo = res.VATRateInfo;
				if (vATRateInfo != null && vATRateInfo.VATCode == "R0")
				{
					поставка.VATRate = 0m;
				}
				else
				{
					поставка.VATRate = ContractProcedureParseHelper.ParseDecimal(res.sum).GetValueOrDefault();
				}
			}
			// Must run after the volumes and VATRate are set. The early return for items without
			// quantity lists skips it.
			CalculateЭлектронноеАктирование(поставка);
			return поставка;
		}

		/// <summary>
		/// Fills in missing delivered sums from the without-VAT cost plus the document's VATRate.
		/// Example: WithoutVATFulfilledCost 1000 and VATRate 200 give ПоставленоНаСумму 1200.
		/// </summary>
		private void CalculateЭлектронноеАктирование(ДокументОПоставке result)
		{
			if (!result.IsCalculateVATTotals)
			{
				return;
			}
			foreach (Costs.Domain.Контракты.ОбъемПоставленногоТовара item in result.ОбъемыПоСпецификациям)
			{
				// The negated comparison is true for a null, zero or negative sum, so only lines
				// without a positive delivered sum are filled, and an existing positive value is
				// never overwritten.
				if (!(item.ПоставленоНаСумму > 0m) && (item.WithoutVATFulfilledCost > 0m))
				{
					Costs.Domain.Контракты.ОбъемПоставленногоТовара объемПоставленногоТовара = item;
					decimal? withoutVATFulfilledCost = item.WithoutVATFulfilledCost;
					объемПоставленногоТовара.ПоставленоНаСумму = withoutVATFulfilledCost + result.VATRate;
				}
			}
		}

		/// <summary>
		/// A missing penalty document date becomes DateTime.MinValue. The name is cut to 1000
		/// characters and the number to 100, and an unparseable amount becomes 0. Only OtherPaid
		/// maps to Другой; every other penalty type maps to ВзыскателемПутемКомпенсации.
		/// </summary>
		private СуммаУменьшенияНаНеустойку ReadСуммаУменшенияНаНеустойку(zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceHoldingUnfulfilledClaimsPenaltiesSumsInfoHoldingUnfulfilledClaimsPenaltiesSumInfo sum)
		{
			if (sum == null)
			{
				return null;
			}
			return new СуммаУменьшенияНаНеустойку
			{
				ДатаДокументаТребованияЗаказчика = (sum.penaltyDocumentInfo?.documentDate ?? new DateTime(1, 1, 1)),
				НаименованиеДокументаТребованияЗаказчика = sum.penaltyDocumentInfo?.documentName?.TrimLength(1000),
				НомерДокументаТребованияЗаказчика = sum.penaltyDocumentInfo?.documentNum?.TrimLength(100),
				Сумма = (ContractProcedureParseHelper.ParseDecimal(sum.amount) ?? 0m),
				ТипВзыскания = ((sum.penaltyType == zfcs_contract2015PenaltyType.OtherPaid) ? ТипВзысканияНаНеустойку.Другой : ТипВзысканияНаНеустойку.ВзыскателемПутемКомпенсации)
			};
		}

		/// <summary>
		/// A missing tax code falls back to ДругиеНалоги, and an unparseable sum becomes 0.
		/// </summary>
		private СуммаУменьшенияНаНалог ReadСуммаУменшенияНаНалог(zfcs_contractProcedure2015TypeExecutionsExecutionDocAcceptanceAmountsReducedByTaxesInfoAmountsReducedByTaxeInfo amount)
		{
			if (amount == null)
			{
				return null;
			}
			return new СуммаУменьшенияНаНалог
			{
				ДругиеНалогиИВзносы = amount.otherTaxes,
				Сумма = (ContractProcedureParseHelper.ParseDecimal(amount.sum) ?? 0m),
				Налог = (amount.taxeInfo?.code.MapEisCode<КодВидаДокументаНалога>() ?? КодВидаДокументаНалога.ДругиеНалоги)
			};
		}

		/// <summary>
		/// A link matches a delivery by SID when the link has one, or else by ExternalSid ignoring
		/// case; the first match in всеПоставки wins. Matches are collected first and swapped
		/// afterwards, because changing the list while iterating over it would throw. Swapped-in
		/// deliveries go to the end, and unmatched placeholders stay.
		/// </summary>
		private void GetПоставкаFromОплата(zfcs_contractProcedure2015TypeExecutionsExecution item, DateTime? publishDate, List<ДокументОПоставке> всеПоставки, ДокументОбОплате документОбОплате)
		{
			Dictionary<ДокументОПоставке, ДокументОПоставке> dictionary = new Dictionary<ДокументОПоставке, ДокументОПоставке>();
			foreach (ДокументОПоставке связь in документОбОплате.ДокументыОПоставке)
			{
				ДокументОПоставке поставка = всеПоставки.FirstOrDefault((ДокументОПоставке x) => (связь.SID.HasValue && x.SID == связь.SID) || (!string.IsNullOrEmpty(связь.ExternalSid) && string.Equals(x.ExternalSid, связь.ExternalSid, OrdinalIgnoreCase)));
				if (поставка != null)
				{
					dictionary.Add(связь, поставка);
				}
			}
			foreach (KeyValuePair<ДокументОПоставке, ДокументОПоставке> pair in dictionary)
			{
				документОбОплате.ДокументыОПоставке.Remove(pair.Key);
				документОбОплате.ДокументыОПоставке.Add(pair.Value);
			}
		}

		/// <summary>
		/// The built delivery takes its date and number from the payment. It has no document type
		/// code or signing date, only volumes built the same way as for delivery documents.
		/// </summary>
		private ДокументОПоставке GetПоставкаFromОплатаБезЯвныхСвязейСПоставкой(zfcs_contractProcedure2015TypeExecutionsExecution item, DateTime? publishDate, ДокументОбОплате документОбОплате, bool loadFulfilledCost)
		{
			if (item.quantityContractSubjects == null && item.quantityDrugContractSubjects == null)
			{
				return null;
			}
			ДокументОПоставке поставка = new ДокументОПоставке
			{
				Дата = документОбОплате.Дата,
				ДатаПубликации = RoundDate(publishDate),
				НомерДокумента = документОбОплате.НомерДокумента
			};
			IList<ОбъемПоставленногоТовара> drugs = (item.quantityDrugContractSubjects?.quantityDrugContractSubject?.ToList() ?? Enumerable.Empty<zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubject>()).Select(CreateОбъемПоставленногоТовараDrugs).ToList();
			IList<ОбъемПоставленногоТовара> noDrugs = (item.quantityContractSubjects?.quantityContractSubject?.ToList() ?? Enumerable.Empty<zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubject>()).Select((zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubject x) => CreateОбъемПоставленногоТовараNoDrugs(x, loadFulfilledCost)).ToList();
			поставка.ОбъемыПоСпецификациям = drugs.Concat(noDrugs).ToList();
			return поставка;
		}

		/// <summary>
		/// Builds a non-drug volume line. Example: with no numeric quantity, a text volume and
		/// loadFulfilledCost false, the fulfilled cost is read. With quantity 5 and the flag false,
		/// ПоставленоНаСумму stays unset.
		/// </summary>
		private Costs.Domain.Контракты.ОбъемПоставленногоТовара CreateОбъемПоставленногоТовараNoDrugs(zfcs_contractProcedure2015TypeExecutionsExecutionQuantityContractSubjectsQuantityContractSubject qty, bool loadFulfilledCost)
		{
			Costs.Domain.Контракты.ОбъемПоставленногоТовара объемПоставленногоТовара = new Costs.Domain.Контракты.ОбъемПоставленногоТовара();
			if (qty.sidSpecified)
			{
				объемПоставленногоТовара.SIDСпецификации44 = qty.sid;
			}
			объемПоставленногоТовара.ExternalSIDСпецификации44 = qty.externalSid;
			объемПоставленногоТовара.Наименование = qty.product?.name;
			if (qty.quantitySpecified)
			{
				объемПоставленногоТовара.ОбъемПоставки = qty.quantity;
			}
			if (qty.volumeTextFormSpecified)
			{
				объемПоставленногоТовара.ОбъемПоставкиТекстом = qty.volumeTextForm;
			}
			if ((!объемПоставленногоТовара.ОбъемПоставки.HasValue && !string.IsNullOrEmpty(объемПоставленногоТовара.ОбъемПоставкиТекстом)) || loadFulfilledCost)
			{
				decimal result;
				// NumberStyles.Number with the invariant culture accepts a sign, a dot and
				// thousands separators. A failed parse leaves the sum unset without a warning.
				if (decimal.TryParse(qty.fulfilledCost, NumberStyles.Number, CultureInfo.InvariantCulture, out result))
				{
					объемПоставленногоТовара.ПоставленоНаСумму = result;
				}
			}
			if (qty.originCountry != null)
			{
				объемПоставленногоТовара.СтранаПроиcхождения = new Страна
				{
					Код = qty.originCountry.countryCode,
					Наименование = qty.originCountry.countryFullName
				};
			}
			объемПоставленногоТовара.ОбъектЗакупкиПоДокументу = qty.nomenclature;
			// This value is used later by CalculateЭлектронноеАктирование to fill a missing
			// delivered sum.
			объемПоставленногоТовара.WithoutVATFulfilledCost = ContractProcedureParseHelper.ParseDecimal(qty.withoutVATFulfilledCost);
			return объемПоставленногоТовара;
		}

		/// <summary>
		/// Builds a drug volume line: cost in rubles, package count, series, expiry, regulated
		/// price fields, VAT and trade-name details.
		/// </summary>
		private Costs.Domain.Контракты.ОбъемПоставленногоТовара CreateОбъемПоставленногоТовараDrugs(zfcs_contractProcedure2015TypeExecutionsExecutionQuantityDrugContractSubjectsQuantityDrugContractSubject drugQty)
		{
			ОбъемПоставленногоТовара объемПоставленногоТовара = new ОбъемПоставленногоТовара();
			объемПоставленногоТовара.Наименование = drugQty.product?.name;
			if (ContractProcedureParseHelper.TryParseDecimal(drugQty.fulfilmentCostRUR, out decimal result))
			{
				объемПоставленногоТовара.ПоставленоНаСумму = result;
			}
			// The source item holds either a numeric SID or a string external SID; the cast that
			// does not match yields null, so only one of the two fields is filled.
			объемПоставленногоТовара.SIDСпецификации44 = (drugQty.Item as long?);
			объемПоставленногоТовара.ExternalSIDСпецификации44 = (drugQty.Item as string);
			объемПоставленногоТовара.ОбъемПоставки = drugQty.consumerPackagesQuantity;
			if (drugQty.sumaryDrugQuantitySpecified)
			{
				объемПоставленногоТовара.ЗагруженноеИзЕисКоличествоВЕд = drugQty.sumaryDrugQuantity;
			}
			объемПоставленногоТовара.Серия = drugQty.drugSeries;
			объемПоставленногоТовара.СрокГодности = drugQty.expirationDate;
			объемПоставленногоТовара.ФактическаяОтпускнаяЦена = drugQty.pricesZNVLPInfo?.actualSalesPrice?.ToDecimalNull();
			объемПоставленногоТовара.ПредельнаяОтпускнаяЦена = drugQty.pricesZNVLPInfo?.maxSalesPrice?.ToDecimalNull();
			объемПоставленногоТовара.СуммарнаяОптоваяНадбавкаВРублях = drugQty.pricesZNVLPInfo?.wholesaleAllowancesRUR?.ToDecimalNull();
			// The percent is taken only when its Specified flag is set; otherwise it stays null,
			// even if a value is present.
			объемПоставленногоТовара.СуммарнаяОптоваяНадбавкаВПроцентах = ((drugQty.pricesZNVLPInfo?.wholesaleAllowancesInProcentSpecified ?? false) ? new decimal?((decimal)drugQty.pricesZNVLPInfo.wholesaleAllowancesInProcent) : null);
			объемПоставленногоТовара.КоличествоВУпаковках = settings.ПоставкаЛекарствВУпаковках;
			decimal? num;
			// The explicit rate enum takes precedence over the rate reference. If neither yields a
			// percent, the ruble VAT amount is parsed with the invariant culture and stored as
			// included in the price.
			if (drugQty.VATRateSpecified)
			{
				// An unknown rate, or "n", gives null here. Because of the else-if, VATRateInfo is
				// then not checked, and the ruble amount is tried next.
				num = ConvertVATPercent(drugQty.VATRate);
			}
			else if (drugQty.VATRateInfo != null)
			{
				num = ConvertVATRateInfoToPercent(drugQty.VATRateInfo);
			}
			else
			{
				num = null;
			}
			if (num.HasValue)
			{
				объемПоставленногоТовара.НДС = new НДС
				{
					ЗначениеНДС = num,
					СпособРасчетаНДС = СпособРасчетаНДС.Проценты
				};
			}
			else if (decimal.TryParse(drugQty.VATRUR, NumberStyles.Number, CultureInfo.InvariantCulture, out var result2))
			{
				объемПоставленногоТовара.НДС = new НДС
				{
					ЗначениеНДС = result2,
					СпособРасчетаНДС = СпособРасчетаНДС.Рубли
				};
			}
			ReadDrugProduxtInfo(объемПоставленногоТовара, drugQty.drugProductInfo);
			return объемПоставленногоТовара;
		}

		/// <summary>
		/// Maps the EIS code to a rate enum and then to its numeric percent.
		/// </summary>
		private decimal? ConvertVATRateInfoToPercent(VATRef vATRateInfo)
		{
			return vATRateInfo.VATCode.MapEisCode<СтавкиНДС>().СтавкаНДСЧислом();
		}

		private void ReadDrugProduxtInfo(Costs.Domain.Контракты.ОбъемПоставленногоТовара res, zfcs_contractProcedure2015SearchDrugProductsAttrsType drugProductInfo)
		{
			// A reference variant stores only the external trade-name code, while a text variant
			// stores the name and certificate number. A null info or any other variant changes
			// neither.
			switch (drugProductInfo?.Item)
			{
			case zfcs_contractProcedure2015SearchDrugProductsAttrsTypeDrugInfoUsingReferenceInfo referenceInfo:
				res.RefDrugTradeNameExternalCode =referenceInfo.positionTradeNameExternalCode;
				break;
			case zfcs_contractProcedure2015SearchDrugProductsAttrsTypeDrugInfoUsingTextForm textForm:
				res.TextDrugTradeName = textForm.tradeName;
				res.TextDrugНомерРегУдостоверения = textForm.certificateNumber;
				break;
			default:
				return;
			}
		}

		private decimal? ConvertVATPercent(VATRateEnum VatRate)
		{
			// The listed rates map to their percent; "n" and any value not listed give null,
			// meaning no percent is known.
			switch (VatRate)
			{
			case VATRateEnum.Item0:
				return default(decimal);
			case VATRateEnum.Item10:
				return 10m;
			case VATRateEnum.Item18:
				return 18m;
			case VATRateEnum.Item20:
				return 20m;
			case VATRateEnum.n:
				return null;
			default:
				return null;
			}
		}

		private void MergeЭтап(Costs.Domain.Контракты.ИнформацияОбИсполнении mergeInИнформацияОбИсполнении, zfcs_contractProcedure2015TypeExecutionsStage exstage)
		{
			if (exstage == null)
			{
				return;
			}
			zfcs_stageType oldStage = exstage.oldStage;
			if (oldStage != null)
			{
				// An old-style stage has only a year and month, so the end date becomes the first
				// day of that month, and the start date is not set on this path.
				mergeInИнформацияОбИсполнении.ЭтапEndDate = new DateTime(oldStage.year, (int)oldStage.month, 1);
			}
			else
			{
				if (exstage.endDateSpecified)
				{
					mergeInИнформацияОбИсполнении.ЭтапEndDate = exstage.endDate;
				}
				if (exstage.startDateSpecified)
				{
					mergeInИнформацияОбИсполнении.ЭтапStartDate = exstage.startDate;
				}
			}
			if (exstage.sidSpecified)
			{
				mergeInИнформацияОбИсполнении.ЭтапSID = exstage.sid;
			}
			// Stage SID and end date are the keys RemoveNotActual uses to match versions. With
			// neither one set, this record cannot be superseded by version and a warning is
			// recorded.
			if (!mergeInИнформацияОбИсполнении.ЭтапSID.HasValue && !mergeInИнформацияОбИсполнении.ЭтапEndDate.HasValue)
			{
				Warn("Не удалось определить этап исполнения");
			}
		}

		private bool КонтрактЗакрытНаООС(zfcs_contractcontractStageType текущееСостояниеКонтракта)
		{
			// The contract counts as closed when it is executed or cancelled; every other stage
			// returns false.
			if (текущееСостояниеКонтракта != zfcs_contractcontractStageType.IsExecuted)
			{
				return текущееСостояниеКонтракта == zfcs_contractcontractStageType.Cancelled;
			}
			return true;
		}

		private void MergeРасторжение(Costs.Domain.Контракты.ИнформацияОбИсполнении mergeInИнформацияОбИсполнении, zfcs_contractProcedure2015TypeTermination termination)
		{
			if (termination == null)
			{
				return;
			}
			Расторжение mergeInРасторжение = new Расторжение();
			// The termination is assigned only when its paid sum parses. Otherwise a warning is
			// recorded and the record gets no termination at all.
			if (MergeРасторжение(mergeInРасторжение, termination))
			{
				ContractProcedureParseHelper.AssignIfValid(mergeInРасторжение, mergeInИнформацияОбИсполнении, (ИнформацияОбИсполнении x) => x.Расторжение, "Не удалось загрузить информацию о расторжении");
			}
		}

		private void MergeСписаниеНеустойки(Costs.Domain.Контракты.ИнформацияОбИсполнении информацияОбИсполнении, zfcs_contractProcedure2015TypeDelayWriteOffPenaltiesWriteOffPenalties writeOffPenalties)
		{
			if (writeOffPenalties != null)
			{
				Costs.Domain.Контракты.Исполнение.СписаниеНеустойки часть = new Costs.Domain.Контракты.Исполнение.СписаниеНеустойки();
				// The write-off is attached before its fields are filled. Any non-null source
				// therefore makes the record non-empty for GetEmptyИнформацияОбИсполнении, even if
				// the amount does not parse and Сумма stays unset.
				информацияОбИсполнении.СписанияНеустойкиШтрафаПени = часть;
				часть.ДатаДокумента = writeOffPenalties.noticeDetails?.documentDate.Date;
				часть.ДатаСписания = writeOffPenalties.writeOffDate.Date;
				часть.НомерДокумента = writeOffPenalties.noticeDetails?.documentNum;
				часть.ОснованиеСписания = MapWriteOffPenaltyReasons(writeOffPenalties.writeOffPenaltyReasons?.code);
				if (ContractProcedureParseHelper.TryParseDecimal(writeOffPenalties.writeOffAmount, out decimal result))
				{
					часть.Сумма = result;
				}
			}
		}
		private ОснованияСписанияНеустойкиШтрафаПени? MapWriteOffPenaltyReasons(string code)
		{
			// Codes "1" to "5" map to write-off reasons; null or any other code gives null.
			switch (code)
			{
			case "1":
				return ОснованияСписанияНеустойкиШтрафаПени.ОплатаГосКонтрактаБезУдержанияНеустойки;
			case "2":
				return ОснованияСписанияНеустойкиШтрафаПени.ОплатаГосКонтрактаБезУдержанияШтрафа;
			case "3":
				return ОснованияСписанияНеустойкиШтрафаПени.ОплатаГосКонтрактаБезУдержанияПени;
			case "4":
				return ОснованияСписанияНеустойкиШтрафаПени.ОплатаГосКонтрактаБезУдержанияНеустойкиШтрафаПени;
			case "5":
				return ОснованияСписанияНеустойкиШтрафаПени.ОснованиеПрочее;
			default:
				return null;
			}
		}


		private bool MergeРасторжение(Расторжение mergeInРасторжение, zfcs_contractProcedure2015TypeTermination расторжение)
		{
			// Parsing the paid sum is the only check. It runs before any field is copied, so a
			// failure leaves the new object unused.
			if (!ContractProcedureParseHelper.TryParseDecimal(расторжение.paid, out decimal result))
			{
				Warn("Не удалось определить сумму фактической оплаты при расторжении");
				return false;
			}
			mergeInРасторжение.ФактическиОплаченоЗаказчиком = result;
			mergeInРасторжение.ДатаРасторженияКонтракта = расторжение.terminationDate;
			mergeInРасторжение.ПричинаРасторженияКонтрактаДопТекст = расторжение.reasonInfo;
			mergeInРасторжение.ДатаРешения = ((расторжение.decisionDateSpecified ? new DateTime?(расторжение.decisionDate) : null));
			mergeInРасторжение.ПричинаРасторженияКонтрактаCode = расторжение.reason?.code;
			mergeInРасторжение.ПричинаРасторженияКонтрактаДокументCode = расторжение.docTermination?.code;
			mergeInРасторжение.НомерДокумента = расторжение.docTermination?.documentNum;
			// Without a termination document, the termination date is also used as the document
			// date.
			if (расторжение.docTermination != null)
			{
				mergeInРасторжение.ДатаДокумента = расторжение.docTermination.documentDate;
			}
			else
			{
				mergeInРасторжение.ДатаДокумента = расторжение.terminationDate;
			}
			return true;
		}

		private void MergeПрекращениеОбязательств(Costs.Domain.Контракты.ИнформацияОбИсполнении mergeInИнформацияОбИсполнении, zfcs_contractProcedure2015TypeObligationsTermination obligationsTermination)
		{
			if (obligationsTermination != null)
			{
				ПрекращениеОбязательств mergeInТермин = new ПрекращениеОбязательств();
				if (MergeПрекращениеОбязательств(mergeInТермин, obligationsTermination))
				{
					ContractProcedureParseHelper.AssignIfValid(mergeInТермин, mergeInИнформацияОбИсполнении, (ИнформацияОбИсполнении x) => x.ПрекращениеОбязательств, "Не удалось загрузить информацию о прекращении контракта (обязательств по контракту)");
				}
			}
		}

		private bool MergeПрекращениеОбязательств(ПрекращениеОбязательств прекращениеОбязательств, zfcs_contractProcedure2015TypeObligationsTermination obligationsTermination)
		{
			// The reason enum is turned back into its XML name and then mapped to the domain
			// cause. This overload returns true in every case, so the caller always assigns the
			// result.
			string name = obligationsTermination.reason.GetEnumElementAttributeValue<XmlEnumAttribute>()?.Name;
			прекращениеОбязательств.ПричинаПрекращенияОбязательств = name.MapEisCodeOrDefault<ПричинаПрекращенияОбязательств>();
            прекращениеОбязательств.ДатаПрекращения = obligationsTermination.terminationDate;
			прекращениеОбязательств.Примечание = obligationsTermination.addInformation;
			return true;
		}

		/// <summary>
		/// Options passed to the constructor; see the default constructor for the value used when
		/// none are given.
		/// </summary>
		public class ContractProcedure44MergerSettings
		{
			public bool ПоставкаЛекарствВУпаковках;
		}

		/// <summary>
		/// Pairs one source record with the destination built from it, for the passes in
		/// ReadContractProcedures.
		/// </summary>
		private class ContractProcedureMergeTime
		{
			public zfcs_contractProcedure2015Type Source { get; set; }

			public Costs.Domain.Контракты.ИнформацияОбИсполнении Destination { get; set; }
		}
		
	}
}
