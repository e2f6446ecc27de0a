/*
 * Fetches the notification XML for one registry number from the external 44-FZ service, builds a
 * Закупка from it with ЗакупкаCreator, and compares that purchase's specifications with the
 * supplied ones by SID. Проверить is the entry point: it wraps InnerПроверить so that every
 * failure comes back inside the result instead of being thrown. InnerПроверить first loads and
 * parses the purchase, then rejects inconsistent SID data on either side, and finally splits the
 * specifications into three lists.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.ПроверкаАктуальностиСидовИзвещения;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Domain;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain.Закупки;
using Costs.Eis.ContractsAndNotifications;
using Costs.Eis.ContractsAndNotifications.FZ44Deserialization;
using Costs.Eis.ContractsAndNotifications.СозданиеЗакупокИзXml;
using Costs.Eis.Scheme.Fz44;
using Costs.Infrastructure.Настройки;
using Costs.Presentation.ИмпортИзЕис.FZ44.ИзвещенияИКонтракты;
using Costs.Server.ExternalServices;
using Mirivex.Clr;
using Mirivex.Domain;

namespace Costs.Server.SidFix
{
    public class ПроверкаАктуальностиСидовСпецификацийИзвещенияService
    {
        private IЗагрузкаИзвещенийИКонтрактов44ExternalService загрузка44ExternalService;
        private readonly IСпособЗакупкиService способЗакупкиService;
        private readonly IUnitOfWorkFactory uowFactory;
        private readonly ILog log;
        private readonly OkeiService _okeiService;
        private readonly СтраныService _страныService;
        private readonly ОргПравоваяФормаСправочникLookupService _оргПравоваяФормаService;
        private readonly IModuleSettings moduleSettings;

        public ПроверкаАктуальностиСидовСпецификацийИзвещенияService(IЗагрузкаИзвещенийИКонтрактов44ExternalService загрузка44ExternalService,
            IСпособЗакупкиService способЗакупкиService, IUnitOfWorkFactory uowFactory, ILog log,
            OkeiService okeiService, ОргПравоваяФормаСправочникLookupService оргПравоваяФормаService,
            IModuleSettings moduleSettings, СтраныService страныService)
        {
            this.moduleSettings = moduleSettings;
            this.загрузка44ExternalService = загрузка44ExternalService;
            this.способЗакупкиService = способЗакупкиService;
            this.uowFactory = uowFactory;
            this.log = log;
            _okeiService = okeiService;
            _оргПравоваяФормаService = оргПравоваяФормаService;
            _страныService = страныService;
        }

        /// <summary>
        /// Never throws. Any exception from InnerПроверить, including the AggregateException from
        /// loading and the SID checks, is returned in the result's Exception field with the lists
        /// left unset.
        /// </summary>
        public РезультатПроверкиСидовСпецификацийИзвещения Проверить(IEnumerable<СпецификацияЗакупки> спецификации, string реестровыйНомер)
        {
            try
            {
                return InnerПроверить(спецификации, реестровыйНомер);
            }
            catch (System.Exception ex)
            {
                return new РезультатПроверкиСидовСпецификацийИзвещения() { Exception = ex };
            }
        }

        private РезультатПроверкиСидовСпецификацийИзвещения InnerПроверить(IEnumerable<СпецификацияЗакупки> спецификации, string реестровыйНомер)
        {
            var result = new РезультатПроверкиСидовСпецификацийИзвещения();

            Закупка закупка = null;

            try
            {
                // The service takes a list of number pairs; only pn is filled, so the request
                // covers a single purchase by its registry number.
                var списокПакупок = new List<Eis.ContractsAndNotifications.PurchaseAndContractRegnumPair>()
                {
                    new Eis.ContractsAndNotifications.PurchaseAndContractRegnumPair()
                    {
                        pn = реестровыйНомер
                    }
                };
                // .Result blocks the calling thread until the download task finishes; a failure
                // inside the task surfaces here and is wrapped by the catch below.
                var purchaseXmlCollection = загрузка44ExternalService.GetNotificationAndContractXmls(списокПакупок).Result;
                // Only the first notification document is used; if there is none, a null xdoc is
                // passed to the wrapper creator.
                var purchaseXmlForProcess = purchaseXmlCollection.FirstOrDefault(x => x.docType == EisIntegrationDocType.Notification);
                var commonDocuments = GenericWrapperCreator.CreateImportDocumentWrapper<export, AdditionalEisXmlInfo>(
                    new XDocumentParser44(),
                    new ImportDocumentWrapper44Creator(),
                    purchaseXmlForProcess?.xdoc,
                    xdocHash: null,
                    getErrorDocDescription: () => "",
                    xmlCorrector: XDocumentCorrector44.ModifyXml);

                // SingleOrDefault gives null when there is no import item and throws when there
                // are several. A null leaves закупка null, so reading its specifications below
                // fails outside this try and reaches Проверить unwrapped.
                закупка = new ЗакупкаCreator(() => способЗакупкиService.GetAll(), moduleSettings, log, _okeiService, _оргПравоваяФормаService, _страныService)
                        .CreateЗакупки(new Заказчик("1"), commonDocuments, списокПакупок)
                        .ImportResultItems.Values
                        .SingleOrDefault()?.ImportedЗакупка;
            }
            catch (System.Exception ex)
            {
                // Any fetch or parse failure is rethrown with the registry number in the message,
                // keeping the original as the inner exception.
                throw new System.AggregateException($"Не удалось найти закупку в ЕИС (реестровый номер: {реестровыйНомер})", ex);
            }

            var спецификацииЕис = закупка.ExplicitSpecifiedПланированиеЗакупки.Спецификации.ToList();

            // Every EIS specification needs a distinct SID, because the SIDs become dictionary
            // keys and lookup keys below.
            if (спецификацииЕис.Any(x => !x.SID.HasValue))
            {
                throw new System.Exception($"В закупке '{реестровыйНомер}' в ЕИС есть спецификации с незаданными Sid`ами. Очень-очень странно...");
            }

            if (спецификацииЕис.GroupBy(x => x.SID).Any(x => x.Several()))
            {
                throw new System.Exception($"В закупке '{реестровыйНомер}' в ЕИС есть повторяющиеся Sid`ы. Очень-очень странно...");
            }

            var dictЕис = спецификацииЕис.ToDictionary(x => x.SID);

            // Local specifications without a SID are left out of the lookup. They can never match
            // and end up in НетВЕИС.
            var lookupЭэ = спецификации.Where(x => x.SID.HasValue).ToLookup(x => x.SID);

            // Groups that Several() reports are rejected here, so First() below picks the single
            // local match for each SID.
            if (lookupЭэ.Any(x => x.Several()))
            {
                throw new System.Exception($"В закупке '{реестровыйНомер}' в ЭЭ есть повторяющиеся Sid`ы. Очень-очень странно...");
            }

            // Example: EIS SIDs {1,2,3} and local SIDs {2,3,4,null} give pairs for 2 and 3 in
            // Совпадают, 1 in НетВЭЭ, and 4 plus the null one in НетВЕИС.
            result.Совпадают = спецификацииЕис.Where(x => lookupЭэ.Contains(x.SID))
                .Select(x =>
                {
                    var res = new СпецификацияЗакупкиPair();
                    res.ЕИС = x;
                    res.ЭЭ = lookupЭэ[x.SID].First();

                    return res;
                })
                .ToList();
            result.НетВЭЭ = спецификацииЕис.Where(x => !lookupЭэ.Contains(x.SID))
                .ToList();
            // A local specification counts as missing from EIS either when it has no SID or when
            // its SID is absent from the EIS dictionary.
            result.НетВЕИС = спецификации.Where(x => !x.SID.HasValue || !dictЕис.ContainsKey(x.SID))
                .ToList();

            return result;
        }
    }
}
