/*
 * Merges imported 223-FZ contract performance and contract cancellation records into the contract
 * of an existing purchase by creating or updating one entry in the contract's
 * ИнформацияОбИсполнении list. Both public merge methods follow the same path: they replace the
 * shared validationResult, check the customer INN and that a contract exists, look up an existing
 * entry, skip the import if that entry holds a newer edition, and then call the matching Fill
 * overload. Performance filling first rebuilds the delivery documents and then builds payment
 * documents that link to them by document number. Cancellation filling sets the termination
 * details and totals the payments across all of the contract's entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Eis.ContractsAndNotifications.FZ223Deserialization.ContractCancellation;
using Costs.Presentation.ИмпортИзЕис.FZ223.PerformanceContract;
using JetBrains.Annotations;
using Mirivex.Clr;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты
{
    public class ContractProcedure223Merger
    {
        /// <summary>
        /// Replaced at the start of each merge call, so it reflects only the latest merge;
        /// CreateДокументыОбОплате adds currency errors to it while Fill runs.
        /// </summary>
        private ValidationResult validationResult;

        [NotNull]
        public ValidationResult ValidationResult => validationResult;

        [NotNull]
        public ValidationResult MergeFZ223PerformanceContractImportData([NotNull]Domain.Закупки.Закупка mergeInЗакупка, [NotNull]FZ223PerformanceContractImportData importData)
        {
            if (mergeInЗакупка == null)
                throw new ArgumentNullException(nameof(mergeInЗакупка));
            if (importData == null)
                throw new ArgumentNullException(nameof(importData));

            validationResult = new ValidationResult();

            if (importData.customer != null)
            {
                // A different customer INN is still accepted when the performance names this
                // purchase's contract registry number, so only a mismatch on both INN and contract
                // number aborts the merge.
                if (!string.IsNullOrEmpty(mergeInЗакупка.Заказчик?.ИНН) && !importData.customer.ИНН.Equals(mergeInЗакупка.Заказчик.ИНН) && !IsPerformanceForCurrentContract(mergeInЗакупка, importData))
                    throw new PurchaseDataMergerException("Исполнение для другого ИНН");
            }

            if (mergeInЗакупка.Контракт == null)
                throw new PurchaseDataMergerException("контракт не заключен, но информация об исполнении есть");

            var контракт = mergeInЗакупка.Контракт;

            if (контракт.ИнформацияОбИсполнении == null)
                контракт.ИнформацияОбИсполнении = new List<ИнформацияОбИсполнении>();

            // Without a registry number no lookup is done, so the import always becomes a new
            // entry appended to the list.
            var информацияОбИсполнении = importData.registrationNumber == null
                ? null
                : контракт.ИнформацияОбИсполнении.FirstOrDefault(x => x.РеестровыйНомерСведений == importData.registrationNumber);

            // Older editions are ignored: a stored НомерРедакции of 3 and an import version of 2
            // returns unchanged. An equal version, or a null on either side (the lifted comparison
            // is then false), lets the import overwrite the entry.
            if (информацияОбИсполнении != null && информацияОбИсполнении.НомерРедакции > (int?)importData.version)
                return validationResult;

            ИнформацияОбИсполнении createdИнформацияОбИсполнении;

            if (информацияОбИсполнении == null || importData.registrationNumber == null)
            {
                createdИнформацияОбИсполнении = new ИнформацияОбИсполнении();
                контракт.ИнформацияОбИсполнении.Add(createdИнформацияОбИсполнении);
            }
            else
                createdИнформацияОбИсполнении = информацияОбИсполнении;

            FillИнформацияОбИсполнении(createdИнформацияОбИсполнении, importData, mergeInЗакупка.Контракт);

            return validationResult;
        }

        /// <summary>
        /// True only when the purchase's contract has a non-empty registry number that equals the
        /// import's contractRegNumber exactly.
        /// </summary>
        private static bool IsPerformanceForCurrentContract(Domain.Закупки.Закупка закупка, FZ223PerformanceContractImportData исполнение)
        {
            return !string.IsNullOrEmpty(закупка.Контракт?.РеестровыйНомерКонтракта) &&
                   string.Equals(исполнение.contractRegNumber, закупка.Контракт.РеестровыйНомерКонтракта);
        }

        [NotNull]
        public ValidationResult MergeFZ223ContractCancellationImportData([NotNull]Domain.Закупки.Закупка mergeInЗакупка, [NotNull] FZ223ContractCancellationImportData importData)
        {
            if (mergeInЗакупка == null)
                throw new ArgumentNullException(nameof(mergeInЗакупка));
            if (importData == null)
                throw new ArgumentNullException(nameof(importData));

            validationResult = new ValidationResult();

            if (importData.customer != null)
            {
                // Unlike the performance merge, there is no contract-number exception here, so any
                // INN mismatch aborts.
                if (!string.IsNullOrEmpty(mergeInЗакупка.Заказчик?.ИНН) && !importData.customer.ИНН.Equals(mergeInЗакупка.Заказчик.ИНН))
                    throw new PurchaseDataMergerException("Расторжение для другого ИНН");
            }

            if (mergeInЗакупка.Контракт == null)
                throw new PurchaseDataMergerException("контракт не заключен, но информация о расторжении есть");

            var контракт = mergeInЗакупка.Контракт;

            if (контракт.ИнформацияОбИсполнении == null)
                контракт.ИнформацияОбИсполнении = new List<ИнформацияОбИсполнении>();

            // Takes the first entry whose registry number matches or that already carries a
            // termination. A cancellation with a new registry number therefore overwrites the
            // existing termination entry, including its registry number, instead of adding a
            // second one.
            var информацияОбИсполнении = контракт.ИнформацияОбИсполнении.FirstOrDefault(x => x.РеестровыйНомерСведений == importData.registrationNumber || x.Расторжение != null);

            // Uses the same edition rule as the performance merge: a stored edition higher than
            // the import leaves everything unchanged.
            if (информацияОбИсполнении != null && информацияОбИсполнении.НомерРедакции > (int?)importData.version)
                return validationResult;

            ИнформацияОбИсполнении createdИнформацияОбИсполнении;

            if (информацияОбИсполнении == null)
            {
                createdИнформацияОбИсполнении = new ИнформацияОбИсполнении();
                контракт.ИнформацияОбИсполнении.Add(createdИнформацияОбИсполнении);
            }
            else
                createdИнформацияОбИсполнении = информацияОбИсполнении;


            FillИнформацияОбИсполнении(createdИнформацияОбИсполнении, importData, mergeInЗакупка.Контракт);

            return validationResult;
        }


        /// <summary>
        /// Overwrites every field of the entry and replaces both document lists entirely, so
        /// documents from a previous edition are not kept.
        /// </summary>
        private void FillИнформацияОбИсполнении(ИнформацияОбИсполнении информацияОбИсполнении, FZ223PerformanceContractImportData importData, Контракт контракт)
        {
            информацияОбИсполнении.НомерРедакции = (int?) importData.version;
            информацияОбИсполнении.ЗагруженоИзЛичногоКабинета = importData.fromLk;
            информацияОбИсполнении.РеестровыйНомерСведений = importData.registrationNumber;
            информацияОбИсполнении.ДатаПубликацииСведений = importData.publicationDate;
            информацияОбИсполнении.ДатаСозданияСведений = importData.createDateTime;
            // A null completed flag counts as false, and the termination flag alone is enough to
            // mark performance as finished.
            информацияОбИсполнении.ИсполнениеЗавершено = (importData.completed ?? false) || importData.termination;
            // CreateДокументОПоставке returns null for zero-quantity documents, so the Where drops
            // them before the list is built.
            информацияОбИсполнении.ДокументыОПоставке = new List<ДокументОПоставке>(importData.positions.SelectMany(pos => pos.docs.WithEnumerable().Select(doc => CreateДокументОПоставке(doc, importData.publicationDate, importData.createDateTime, контракт)).Where(x => x != null)));
            // Runs after the delivery documents are set because payments link to that list; ToList
            // forces the lazy iterator, so currency errors reach validationResult here.
            информацияОбИсполнении.ДокументыОбОплате = importData.positions.SelectMany(pos => CreateДокументыОбОплате(pos, информацияОбИсполнении.ДокументыОПоставке)).ToList();
        }

        /// <summary>
        /// Fills the same base fields as the performance overload, but leaves the delivery and
        /// payment documents of the entry as they are.
        /// </summary>
        private void FillИнформацияОбИсполнении(ИнформацияОбИсполнении информацияОбИсполнении, FZ223ContractCancellationImportData importData, Контракт контракт)
        {
            информацияОбИсполнении.НомерРедакции = (int?) importData.version;
            информацияОбИсполнении.ЗагруженоИзЛичногоКабинета = importData.fromLk;
            информацияОбИсполнении.РеестровыйНомерСведений = importData.registrationNumber;
            информацияОбИсполнении.ДатаПубликацииСведений = importData.publicationDate;
            информацияОбИсполнении.ДатаСозданияСведений = importData.createDateTime;
            информацияОбИсполнении.ИсполнениеЗавершено = (importData.completed ?? false) || importData.termination;
            // Reuses an existing Расторжение so that values not overwritten below survive a later
            // edition.
            if (информацияОбИсполнении.Расторжение == null)
                информацияОбИсполнении.Расторжение = new Расторжение();
            информацияОбИсполнении.Расторжение.ДатаРасторженияКонтракта = importData.completionDateTime;
            // An empty document number in the import keeps the previously stored number instead of
            // clearing it.
            if (!string.IsNullOrEmpty(importData.baseRejectionDocNum))
            {
                информацияОбИсполнении.Расторжение.НомерДокумента = importData.baseRejectionDocNum;
            }
            информацияОбИсполнении.Расторжение.ДатаДокумента = importData.baseRejectionDocDate;
            информацияОбИсполнении.Расторжение.ПричинаРасторженияКонтрактаCode = importData.baseContractCancellationCode;
            информацияОбИсполнении.Расторжение.ПричинаРасторженияКонтрактаДокументCode = importData.baseRejectionDocCode;
            // Sums the paid amounts of all entries on the contract, including payments merged from
            // separate performance records.
            информацияОбИсполнении.Расторжение.ФактическиОплаченоЗаказчиком = контракт.ИнформацияОбИсполнении
                .SelectMany(x => x.ДокументыОбОплате).Sum(x => x.ФактическиОплачено);
        }

        private ДокументОПоставке CreateДокументОПоставке(FZ223PerformanceContractPositionDocImportData doc, DateTime? publishDate, DateTime createDateTime, Контракт контракт)
        {
            // Zero quantity means nothing was delivered, so no document is created and the caller
            // filters out the null.
            if (doc.qty == default(decimal))
                return null;

            // The record's creation time is the fallback date when the document itself has no
            // date.
            var result = new ДокументОПоставке
            {
                Дата = createDateTime,
                КодТипаДокумента = doc.code,
                НомерДокумента = doc.number,
                ОбъемПоставленногоТовара = doc.qty.ToString()
            };

            if (doc.date.HasValue)
                result.Дата = doc.date.Value;

            // Per-specification volume is only recorded when the document names a contract
            // position GUID.
            if (doc.contractPosition_guid.HasValue)
            {
                var guidString = doc.contractPosition_guid.Value.ToString();
                result.ОбъемыПоСпецификациям = new List<ОбъемПоставленногоТовара>
                {
                    new ОбъемПоставленногоТовара
                    {
                        Наименование = doc.contractPosition_name,
                        ContractPositionEisGuid = guidString,
                        ContractPositionEisOrdinalNumber = doc.contractPosition_ordinalNumber,
                        ОбъемПоставки = doc.qty,
                        ПоставленоНаСумму = doc.totalrub ?? ((doc.qty * контракт.Спецификации.FirstOrDefault(x => string.Equals(x.PositionEisGuid, guidString))?.ЦенаЗаЕдиницу) ?? doc.qty * doc.unitprice),
                        СтранаПроиcхождения = new Страна
                        {
                            Код = doc.country_code,
                            Наименование = doc.country_name
                        }                        
                    }
                };

            }
            return result;
        }

        /// <summary>
        /// A lazy iterator; its body, including the error reporting, runs only when Fill enumerates
        /// it.
        /// </summary>
        private IEnumerable<ДокументОбОплате> CreateДокументыОбОплате(FZ223PerformanceContractPositionImportData pos, ICollection<ДокументОПоставке> документыОПоставке)
        {
            foreach (var paymentInfo in pos.paymentInfo.WithEnumerable())
            {
                // A missing currency or anything other than RUB adds one error and stops the
                // position's remaining payments. Payments already yielded are kept, so for RUB,
                // USD, RUB only the first payment is produced.
                if (paymentInfo.currency?.code != "RUB")
                {
                    validationResult.AddError("Валюта {0} не поддерживается", paymentInfo.currency?.code);
                    break;
                }

                var документОбОплате = new ДокументОбОплате
                {
                    Дата = paymentInfo.paymentDate,
                    НомерДокумента = paymentInfo.ordinal.ToString(),
                    ФактическиОплачено = paymentInfo.rubPrice ?? paymentInfo.price,
                    ПорядковыйНомерВПозиции = paymentInfo.ordinal,
                    ОплатаАванса = paymentInfo.prepaid,
                    НазваниеДокумента = "Платежное поручение"
                };

                // Links acceptance documents by number within this entry's delivery documents,
                // across all positions. The first match wins, and numbers with no match are
                // skipped silently.
                foreach (var contractAcceptanceDoc in paymentInfo.contractAcceptanceDocs)
                {
                    var документОПоставке = документыОПоставке.FirstOrDefault(c => c.НомерДокумента == contractAcceptanceDoc.number);
                    if (документОПоставке != null)
                    {
                        документОбОплате.ДокументыОПоставке.Add(документОПоставке);
                    }
                }

                yield return документОбОплате;
            }
        }
    }
}
