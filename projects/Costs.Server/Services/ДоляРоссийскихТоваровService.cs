/*
 * Builds the result items for a customer's share of domestic goods over a reporting year or month,
 * and wraps them in a result object. GetItemsAsync delegates to LoadItemsAsync and turns any
 * exception into an error message. Inside one unit of work, contract specification rows are loaded
 * and given OKPD2 codes from their KTRU codes. НацРежимВСпецификацияхSetter then processes those
 * rows, supplies the notification SIDs to fetch, and receives the matching notification rows.
 * ДоляРосТоваровCalculator narrows the specifications and turns period-filtered delivery volumes
 * into DTOs, so the steps must run in the order written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.ContractsAndNotifications.СозданиеЗакупокИзXml;
using Costs.Server.Core.BackendServices.ДоляРосТоваров.Db;
using Costs.Server.Services.ДоляРосТоваров;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.Services
{
    internal class ДоляРоссийскихТоваровService:IДоляРоссийскихТоваровService
    {
        private readonly IДоляРоссийскихТоваровRepository доляРоссийскихТоваровRepository;
        private readonly IUnitOfWorkFactory uowFactory;
        private readonly IКтруОкпдRelationService _ктруLookupService;
        private readonly IПП1875Service _пп1875Service;
        private readonly IОкпд2Service _окпд2Service;

        public ДоляРоссийскихТоваровService(IДоляРоссийскихТоваровRepository доляРоссийскихТоваровRepository,
            IUnitOfWorkFactory uowFactory,
            IКтруОкпдRelationService ктруLookupService,
            IПП1875Service пп1875Service,
            IОкпд2Service окпд2Service)
        {
            this.доляРоссийскихТоваровRepository = доляРоссийскихТоваровRepository ??
                                                   throw new ArgumentNullException(nameof(доляРоссийскихТоваровRepository));
            this.uowFactory = uowFactory ?? throw new ArgumentNullException(nameof(uowFactory));
            _ктруLookupService = ктруLookupService??throw new ArgumentNullException(nameof(ктруLookupService));
            _пп1875Service = пп1875Service;
            _окпд2Service = окпд2Service;
        }

        /// <summary>
        /// Failures from loading or calculation do not escape: the result always carries the
        /// request parameters, and on error Success is false, ErrorMessage holds the exception
        /// message and ResultItems is left unassigned.
        /// </summary>
        public async Task<ДоляРосТоваровResult> GetItemsAsync(ДоляРосТоваровRequestParameters parameters)
        {
            var res = new ДоляРосТоваровResult {RequestParameters = parameters};
            try
            {
                res.ResultItems = await LoadItemsAsync(parameters);
                res.Success = true;
            }
            catch (Exception e)
            {
                res.ErrorMessage = e.Message;
                res.Success = false;
            }
            return res;
        }

        private async Task<ICollection<ДоляРосТоваровDto>> LoadItemsAsync(ДоляРосТоваровRequestParameters parameters)
        {
            // The same unit of work is shared by every repository call and by the setter below,
            // and it is disposed only when the method returns.
            using var uow = uowFactory.Create();

            // Both 223 modes map to the same law, so the query filter cannot tell them apart; the
            // calculator still receives the exact Режим at SetСпецификации.
            var закон = GetЗакон(parameters.Режим);
            var filter = new ДоляРоссийскихТоваровQueryFilter
            {
                ЗаказчикId = parameters.ЗаказчикId,
                Закон = закон, 
                Год = parameters.ОтчетныйГод,
                Месяц = parameters.ОтчетныйМесяц,
                НакопительнымИтогом = parameters.НакопительнымИтогом
            };

            var доляРосТоваровСпецификацияRows = await доляРоссийскихТоваровRepository.GetСпецификацияRowsAsync(uow, filter);

            // Runs before the setter sees the rows, so KTRU-coded rows already carry the OKPD2
            // code mapped from their KTRU.
            await ЗаполнитьОкпдПоКтруAsync(доляРосТоваровСпецификацияRows);

            var нацРежимВСпецификацияхSetter = new НацРежимВСпецификацияхSetter(_пп1875Service, _окпд2Service);
            нацРежимВСпецификацияхSetter.SetСпецификацииКонтракта(доляРосТоваровСпецификацияRows);

            // ИзвSids is read only after SetСпецификацииКонтракта has processed the contract rows,
            // so that call must come first.
            var доляРосТоваровСпецификацияИзвRows = await доляРоссийскихТоваровRepository.GetСпецификацияИзвRowsAsync(uow, нацРежимВСпецификацияхSetter.ИзвSids);

            await ЗаполнитьОкпдПоКтруAsync(доляРосТоваровСпецификацияИзвRows);

            нацРежимВСпецификацияхSetter.SetСпецификацииИзвещения(доляРосТоваровСпецификацияИзвRows);

            // Called only after both the contract and the notification specifications have been
            // handed to the setter.
            await нацРежимВСпецификацияхSetter.SetНацРежимAndWriteToDbAsync(uow, доляРоссийскихТоваровRepository);

            var calc = new ДоляРосТоваровCalculator(_пп1875Service);
            
            calc.SetСпецификации(доляРосТоваровСпецификацияRows, parameters.Режим);

            // Loaded with the same filter as the specifications; the calculator then narrows its
            // specifications by these procurements and by the notification specifications keyed by
            // SID.
            var закупкаRows = await доляРоссийскихТоваровRepository.GetЗакупкаRowsAsync(uow, filter);
            calc.FilterByЗакупки(закупкаRows);
            calc.FilterByИзвещения(нацРежимВСпецификацияхSetter.CпецИзвBySid);

            // Only these GUIDs are used to fetch delivery volumes, so any specification dropped by
            // the filters above contributes nothing.
            var спецификацииGuids = calc.GetСпецификацииПоПостановлениюGuids();

            var объемыПоставки = await SelectОбъемыПоставкиAsync(uow, спецификацииGuids);

            // Period filtering happens in memory after loading and mutates the list before the
            // calculator receives it.
            ApplyПериодFilter(объемыПоставки, parameters);
            
            return calc.CalcДоляРосТоваровDtos(объемыПоставки, parameters.ОтчетныйГод);
        }

        private static void ApplyПериодFilter(List<ДоляРосТоваровОбъемПоставкиRow> объемыПоставки,
            ДоляРосТоваровRequestParameters parameters)
        {
            // With no month, every delivery whose НужнаяДата falls outside the reporting year is
            // removed.
            if (parameters.ОтчетныйМесяц == null)
            {
                объемыПоставки
                    .RemoveWhere(x => x.НужнаяДата.Year != parameters.ОтчетныйГод);
            }
            else
            {
                var месяц = parameters.ОтчетныйМесяц.Value;
        
                // Range check on the month happens here, after the repository queries have already
                // run with the same value in the filter.
                if (месяц<1 || месяц>12)
                {
                    throw new ArgumentOutOfRangeException(nameof(parameters.ОтчетныйМесяц),
                        $"Ожидался месяц в диапазоне [1..12], получено: {месяц}");
                }

                // Example: with month 3, the cumulative mode keeps months 1 to 3 of the reporting
                // year, while the other branch keeps only month 3.
                if (parameters.НакопительнымИтогом)
                {
                    объемыПоставки
                        .RemoveWhere(x => x.НужнаяДата.Year != parameters.ОтчетныйГод ||
                                          x.НужнаяДата.Month > месяц);
                }
                else
                {
                    объемыПоставки
                        .RemoveWhere(x => x.НужнаяДата.Year != parameters.ОтчетныйГод ||
                                          x.НужнаяДата.Month != месяц);
                }
            }
        }

        private async Task<List<ДоляРосТоваровОбъемПоставкиRow>> SelectОбъемыПоставкиAsync(IUnitOfWork uow, IEnumerable<string> inputSeq)
        {
            // Each repository call receives at most 20 GUIDs, so 45 GUIDs produce three sequential
            // calls with 20, 20 and 5; an empty input makes no call and returns an empty list.
            const int порогВыбиранияПоставоки = 20;
            var result = new List<ДоляРосТоваровОбъемПоставкиRow>();
            foreach (var chunk in inputSeq.Chunk(порогВыбиранияПоставоки))
            {
                var partRows = await доляРоссийскихТоваровRepository.GetПоставкаRowsAsync(uow, chunk);
                result.AddRange(partRows);
            }

            return result;
        }

        private async Task ЗаполнитьОкпдПоКтруAsync(IEnumerable<ДоляРосТоваровСпецификацияRow> rows)
        {
            var ktruToOkpdDict = await GetKtruToOkpdMapAsync(rows);

            // The sequence is materialised before rows are changed; rows whose KTRU has no mapping
            // keep their existing Окпд2.
            foreach (var row in rows
                         .Where(x => x.КлассификаторКода == КлассификаторКода.КТРУ && x.Ктру != null)
                         .ToList())
            {
                if (ktruToOkpdDict.TryGetValue(row.Ктру, out var okpd))
                {
                    row.Окпд2 = okpd;
                }
            }
        }

        private async Task<Dictionary<string, string>> GetKtruToOkpdMapAsync(
            IEnumerable<ДоляРосТоваровСпецификацияRow> rows)
        {
            var ktruToOkpd = new Dictionary<string, string>();

            // Only KTRU-coded rows whose code passes КТРУ.IsValidКтру are looked up, each code
            // once.
            var ktruList = rows
                .Where(x => x.КлассификаторКода == КлассификаторКода.КТРУ)
                .Select(x => x.Ктру)
                .Where(x => КТРУ.IsValidКтру(x))
                .Distinct()
                .ToList();
            
            var okpdKtruRelations = await _ктруLookupService.GetOkpdKtruRelationsAsync(ktruList);
            
            foreach (var relation in okpdKtruRelations)
            {
                try
                {
                    // The indexer overwrites earlier entries, so if the service returns several
                    // relations for one KTRU the last one wins.
                    ktruToOkpd[relation.Ktru] = relation.Okpd;
                }
                catch (Exception e)
                {
                    throw new Exception("Не удалось получить данные из сервиса КТРУ", e);
                }
            }

            return ktruToOkpd;
        }
        
        /// <summary>
        /// Any mode not listed falls back to НеУказан, the same law as NotSpecified.
        /// </summary>
        internal static Mirivex.Domain.Standard_1_2.Закон GetЗакон(ДоляРосТоваровРежим режим) =>
            режим switch
            {
                ДоляРосТоваровРежим.NotSpecified => Mirivex.Domain.Standard_1_2.Закон.НеУказан,
                ДоляРосТоваровРежим.ФЗ44 => Mirivex.Domain.Standard_1_2.Закон.ФЗ_44,
                ДоляРосТоваровРежим.ФЗ223_12 => Mirivex.Domain.Standard_1_2.Закон.ФЗ_223,
                ДоляРосТоваровРежим.ФЗ223_3 => Mirivex.Domain.Standard_1_2.Закон.ФЗ_223,
                _ => Mirivex.Domain.Standard_1_2.Закон.НеУказан
            };
    }
}
