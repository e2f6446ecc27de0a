/*
 * Wraps another 223 document loader and passes searches and identifier lookups straight through to
 * it. Only GetNotificationAndContractData changes the result: it first gets the inner service's
 * documents, then applies any custom data set beforehand. A supplier document adds its
 * supplierInfo elements to the first contract, and a list of procedure documents replaces the
 * returned procedures. The custom data is instance state, so it must be set before fetching, and
 * it applies to every later fetch until it is replaced.
 */
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Eis.ContractsAndNotifications;
using Mirivex.Clr;
using SimpleDate = Costs.ClientApi.Interfaces.SimpleDate;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Costs.Server.ExternalServices
{
    public class ЗагрузкаCustomДокументов223ExternalService : IЗагрузкаCustomДокументов223ExternalService, IЗагрузкаДокументов223ExternalService
    {
        private readonly IЗагрузкаДокументов223ExternalService загрузкаДокументов223ExternalService;
        /// <summary>
        /// Null means no supplier data is merged.
        /// </summary>
        private XDocument поставщик223;
        /// <summary>
        /// Starts empty, so nothing is replaced until custom procedures are supplied.
        /// </summary>
        private List<XDocument> исполнения223 = new List<XDocument>();

        public ЗагрузкаCustomДокументов223ExternalService(IЗагрузкаДокументов223ExternalService загрузкаДокументов223ExternalService)
        {
            this.загрузкаДокументов223ExternalService = загрузкаДокументов223ExternalService;
        }
        public void WithCustomИсполнения223(List<XDocument> исполнения223)
        {
            this.исполнения223 = исполнения223;
        }
        public void WithCustomПоставщик223(XDocument поставщик223)
        {
            this.поставщик223 = поставщик223;
        }

        public async Task<Fz223XmlDocuments> GetNotificationAndContractData(
            IList<PurchaseAndContractRegnumPair> purchaseAndContract223Regnums)
        {
            var data = await загрузкаДокументов223ExternalService.GetNotificationAndContractData(
                purchaseAndContract223Regnums);
            if (поставщик223 != null) {
                // Only the first contract receives the supplier entries. First throws
                // InvalidOperationException when the result holds no contracts.
                MergeSupplierInfos(data.Contracts.First(), поставщик223);
            }

            if (исполнения223.Any()) {
                // The inner service's procedures are discarded, not extended. Each custom
                // XDocument is wrapped as its own procedure document.
                data.ContractProcedures = исполнения223.Select(x => new Fz223ContractProcedureXmlDocument { xdoc = x }).ToList();
            }

            return data;
        }

        public Task<IList<PurchaseAndContract223IdsInfo>> Search223ЗакупкаIds(
            string заказчикИнн,
            string заказчикКпп,
            SimpleDate firstDate,
            SimpleDate lastDate,
            bool useContractProcedures)
        {
            return загрузкаДокументов223ExternalService.Search223ЗакупкаIds(
                    заказчикИнн,
                    заказчикКпп,
                    firstDate,
                    lastDate,
                    useContractProcedures
                    );
        }

        public Task<IList<string>> GetNotificationIdsByCn(string contractNumber, string inn, string kpp)
        {
            return загрузкаДокументов223ExternalService.GetNotificationIdsByCn(
                contractNumber,
                inn,
                kpp);
        }

        public Task<IList<string>> GetGontractIdsByPn(string purchaseNumber, string inn, string kpp)
        {
            return загрузкаДокументов223ExternalService.GetGontractIdsByPn(
                purchaseNumber,
                inn,
                kpp);
        }

        private void MergeSupplierInfos(Fz223ContractXmlDocument contract, XDocument поставщик223)
        {
            var суппляйныИзНотификации = поставщик223.Descendants()
                .Where(c => c.Name.LocalName == "supplierInfo").ToList();
            // Elements are matched by local name, so any XML namespace is ignored. First throws if
            // the contract has no contractData element.
            var contractData = contract.xdoc.Descendants().First(c => c.Name.LocalName == "contractData");
            // The supplierInfo elements already belong to поставщик223, so Add inserts copies at
            // the end of contractData and leaves that document unchanged for later calls.
            contractData.Add(суппляйныИзНотификации);
        }
    }
}
