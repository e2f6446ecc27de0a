/*
 * Repairs the SID and ExternalSid values on a contract's specifications and execution stages. It
 * asks the injected checking service which identifiers are current, then copies them onto the
 * matching local objects of the passed Контракт in place. Specifications go through Fix and stages
 * through ИсправитьСидыВЭтапахИсполненияКонтракта; the two are independent and share only the
 * service and the log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Costs.Domain.Контракты;
using Costs.Eis.ContractsAndNotifications;
using Costs.ClientApi.Interfaces;
using JetBrains.Annotations;
using Mirivex.Clr;

namespace Costs.Eis.FZ44.Export
{
    public class ContractSidFixer : IContractSidFixer {
        private readonly IПроверкаАктуальностиСидовКонтрактаService проверкаАктуальностиСидовКонтрактаService;
        private readonly ILog log;

        public ContractSidFixer(IПроверкаАктуальностиСидовКонтрактаService проверкаАктуальностиСидовКонтрактаService, ILog log) {
            this.проверкаАктуальностиСидовКонтрактаService = проверкаАктуальностиСидовКонтрактаService;
            this.log = log;
        }

        /// <summary>
        /// Returns null when the service reports an error, false when the specifications already
        /// fully match, and true after pairing was attempted.
        /// </summary>
        public bool? Fix([NotNull] Контракт контракт) {
            var результат = FixSidВСпецификациях(контракт);
            if (результат == null) {
                return null;
            }
            return результат.GetValueOrDefault();
        }

        public void ИсправитьСидыВЭтапахИсполненияКонтракта([NotNull] Контракт контракт) {
            var resultCheckingActuality = проверкаАктуальностиСидовКонтрактаService.ПроверитьСидыЭтаповИсполнения(new ПроверкаАктуальностиСидовЭтаповИсполненияArgs() {
                РеестровыйНомерКонтракта = контракт.РеестровыйНомерКонтракта,
                ЭтапыИсполнения = контракт.ЭтапыИсполнения
            });
            // Stages are left untouched if the service raised an exception or reports them as
            // current.
            if (resultCheckingActuality.Exception == null && !resultCheckingActuality.Актуальны) {
                foreach (var этап in контракт.ЭтапыИсполнения) {
                    // The first current stage matching by non-null SID, by non-empty ExternalSid
                    // or by equal EndDate wins. For example, a stage whose SID and ExternalSid
                    // both differ, but whose EndDate equals a current stage's EndDate, takes that
                    // stage's identifiers.
                    var найденныйЭтапИсполнения = resultCheckingActuality.АктуальныеЭтапыИсполнения.FirstOrDefault(
                        э => (э.SID != null && этап.SID == э.SID)
                             || (!String.IsNullOrEmpty(э.ExternalSid) && этап.ExternalSid == э.ExternalSid)
                             ||(э.EndDate == этап.EndDate)
                    );
                    if (найденныйЭтапИсполнения != null) {
                        этап.SID = найденныйЭтапИсполнения.SID;
                        этап.ExternalSid = найденныйЭтапИсполнения.ExternalSid;
                    }
                }
            }
        }

        private bool? FixSidВСпецификациях(Контракт контракт) {
            var resultCheckingActuality = проверкаАктуальностиСидовКонтрактаService.ПроверитьСидыСпецификаций(
                new ПроверкаАктуальностиСидовСпецификацийКонтрактаArgs() {
                    Спецификации = контракт.Спецификации.ToList(),
                    ContractRegnum = контракт.РеестровыйНомерКонтракта
                });

            if (resultCheckingActuality.HasError()) {
                log.Error("ПроверитьСидыСпецификаций failed: {0}", resultCheckingActuality.Error);
                return null;    // Ошибка в обработке сервиса
            }

            if (resultCheckingActuality.ПолностьюСовпадают) {
                return false;
            }
            
            // Pairs the leftover specifications from the two unmatched lists using the
            // specification key selectors; below, left is treated as the local specification and
            // right as the service's.
            var matches = new ContractsAndNotifications.СлияниеСЗакупкамиВБазе.СпецификацияMatchSearcher().SearchPairs(
                resultCheckingActuality.НетВЕИС,
                resultCheckingActuality.НетВЭЭ, СпецификацияКонтракта.GetСпецификацияКонтрактаKeySelectors());

            // ToDictionary throws if two specifications share a GUID; the indexer below throws if
            // a paired left item's GUID is not in the contract.
            var контрактSpecifications = контракт.Спецификации.ToDictionary(x => x.GUID);
            foreach (var pair in matches.Pairs) {
                var спецификацияЕис = (СпецификацияКонтракта)pair.right;
                var спецификацияЭо = (СпецификацияКонтракта)pair.left;
                контрактSpecifications[спецификацияЭо.GUID].SID = спецификацияЕис.SID;
                контрактSpecifications[спецификацияЭо.GUID].ExternalSid = спецификацияЕис.ExternalSid;
            }

            // True even when no pairs were found, so true means a repair was attempted, not that
            // something changed.
            return true;
        }
    }
}
