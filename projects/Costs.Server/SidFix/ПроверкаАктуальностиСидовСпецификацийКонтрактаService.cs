/*
 * Compares a caller's contract specifications with those in the latest version of the contract
 * fetched by registry number, matching them by SID. The fetched XML is deserialized into a single
 * zfcs_contract2015Type, and its products are turned into СпецификацияКонтракта objects by
 * ContractXmlReader using the lookup services. SIDs on the ЕИС side are checked for gaps and
 * repeats, and SIDs on the ЭЭ side are checked for repeats, before the two sides are paired. Any
 * failure is logged and returned as a result with Error text instead of being thrown. Otherwise
 * the result splits the specifications into matched pairs, ones only in ЕИС and ones only in ЭЭ.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Costs.ClientApi.Interfaces;
using Costs.Domain;
using Costs.Domain.Контракты;
using Costs.Domain.ReadonlyСправочники;
using Costs.Eis.ContractsAndNotifications.FZ44Deserialization;
using Costs.Eis.Scheme.Fz44;
using Costs.Server.ExternalServices;
using Mirivex.Clr;

namespace Costs.Server.SidFix
{
    public class ПроверкаАктуальностиСидовСпецификацийКонтрактаService
    {
        private ЗагрузкаКонтракта44ExternalService загрузкаКонтракта44ExternalService;
        private readonly ILog log;      
        private readonly IСпособЗакупкиService способЗакупкиService;
        
        private readonly ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;        
        private readonly СтраныService _страныService;
        private readonly OkeiService _okeiService;

        public ПроверкаАктуальностиСидовСпецификацийКонтрактаService(ЗагрузкаКонтракта44ExternalService загрузкаКонтракта44ExternalService, ILog log, 
            ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService, IСпособЗакупкиService способЗакупкиService,
            СтраныService страныService, OkeiService okeiService)
        {
            this.загрузкаКонтракта44ExternalService = загрузкаКонтракта44ExternalService;
            this.log = log;
            // Only these two dependencies are null-checked; the loader, log, countries and units
            // services are stored as given.
            _оргПравоваяФормаService = оргПравоваяФормаService ?? throw new ArgumentNullException(nameof(оргПравоваяФормаService));
            this.способЗакупкиService = способЗакупкиService ?? throw new ArgumentNullException(nameof(способЗакупкиService));
            _страныService = страныService;
            _okeiService = okeiService;
        }

        /// <summary>
        /// Any exception from InnerПроверить, including ones from the reader or the SID comparison,
        /// ends up here as a generic Error result, so callers must check Error before reading the
        /// lists.
        /// </summary>
        public async Task<РезультатПроверкиСидовСпецификаций> Проверить(IList<СпецификацияКонтракта> спецификации, string contractRegnum)
        {
            try
            {
                return await InnerПроверить(спецификации, contractRegnum);
            }
            catch (Exception e)
            {
                log.Error("ПроверкаАктуальностиСидовСпецификацийКонтракта Проверить failed: {0}", e);
                return new РезультатПроверкиСидовСпецификаций { Error = "Не удалось проверить SID" };
            }
        }

        private async Task<РезультатПроверкиСидовСпецификаций> InnerПроверить(IList<СпецификацияКонтракта> спецификации, string contractRegnum)
        {
            zfcs_contract2015Type zfcsContract;
            try
            {
                var xml = await загрузкаКонтракта44ExternalService.GetLastVersionOfContract(contractRegnum);

                // Single throws unless the items yield exactly one element, and the cast throws if
                // that element is not a contract; both cases land in the catch below and are
                // reported as the contract not being found.
                zfcsContract = (zfcs_contract2015Type)xml.Deserialize<export>().Items
                    .WithEnumerable()
                    .Single();
            }
            catch (Exception e)
            {
                log.Error("ПроверкаАктуальностиСидовСпецификацийКонтракта GetLastVersionOfContract failed: {0}", e);
                return new РезультатПроверкиСидовСпецификаций { Error = String.Format("Не удалось найти контракт в ЕИС (реестровый номер: {0})", contractRegnum) };
            }
            
            // GetAll is passed as a delegate, so the reader decides when the procurement methods
            // are fetched.
            var reader = new ContractXmlReader(() => способЗакупкиService.GetAll(), _оргПравоваяФормаService, _страныService, _okeiService);
            
            // quantityUndefined is used only when its Specified flag is true; otherwise false is
            // applied to every product.
            var невозможноОпределитьКоличество = false;

            if (zfcsContract != null)
            { 
                bool? невозможноОпределитьКоличествоSpecified = zfcsContract.products?.quantityUndefinedSpecified;

                if (невозможноОпределитьКоличествоSpecified == true)
                {
                    невозможноОпределитьКоличество = zfcsContract.products.quantityUndefined;
                }
            }

            // Every product gets the same contract-level quantity flag.
            var спецификацииЕис = zfcsContract
                .With(x => x.products)
                .With(x => x.product)
                .WithEnumerable()
                .Select(x => reader.GetСпецификацияКонтракта(x, невозможноОпределитьКоличество)).ToList();

            // The null check must come before ToDictionary, because a null SID key would make it
            // throw.
            if (спецификацииЕис.Any(x => !x.SID.HasValue))
                return new РезультатПроверкиСидовСпецификаций { Error = String.Format("В контракте '{0}' в ЕИС есть спецификации " +
                                                                                      "с незаданными Sid. Такой случай не поддерживается", contractRegnum) };


            // A repeated SID would also make ToDictionary throw, so such contracts are rejected
            // here with a readable message.
            if (спецификацииЕис.GroupBy(x => x.SID).Any(x => x.Several()))
                return new РезультатПроверкиСидовСпецификаций
                {
                    Error = String.Format("В контракте '{0}' в ЕИС есть повторяющиеся " +
                                          "Sid`ы. Такой случай не поддерживается",
                        contractRegnum)
                };

            var dictЕис = спецификацииЕис.ToDictionary(x => x.SID);
            
            // Caller specifications without a SID are left out of the lookup, so they can never be
            // matched and always fall into НетВЕИС.
            var lookupЭэ = спецификации.Where(x => x.SID.HasValue).ToLookup(x => x.SID);
            if (lookupЭэ.Any(x => x.Several()))
                return new РезультатПроверкиСидовСпецификаций{Error = String.Format("В контракте '{0}' в ЭЭ есть повторяющиеся Sid`ы", contractRegnum) };

            // Example: ЕИС SIDs {1, 2} and ЭЭ SIDs {2, 3, none} give a pair for 2 in Совпадают, 1
            // in НетВЭЭ, and 3 plus the SID-less one in НетВЕИС.
            return new РезультатПроверкиСидовСпецификаций
            {
                Совпадают = спецификацииЕис.Where(x => lookupЭэ.Contains(x.SID)).
                    Select(x => new СпецификацияКонтрактаPair {ЕИС = x, ЭЭ = lookupЭэ[x.SID].First()}).ToList(),
                НетВЭЭ = спецификацииЕис.Where(x => !lookupЭэ.Contains(x.SID)).ToList(),
                НетВЕИС = спецификации.Where(x => !x.SID.HasValue || !dictЕис.ContainsKey(x.SID)).ToList()
            };
        }
    }
}
