/*
 * Async loader for 223 documents. It searches ids by inn, kpp and a SimpleDate range, and loads
 * documents by regnum pairs. It also has two cross lookups, from a contract number to notification
 * ids and from a purchase number to contract ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Costs.ClientApi.ServerInteraction.Services;
using SimpleDate = Costs.ClientApi.Interfaces.SimpleDate;
using Costs.Eis.ContractsAndNotifications;
using Mirivex.Clr;

namespace Costs.Server.ExternalServices
{
    public interface IЗагрузкаДокументов223ExternalService
    {
        Task<Fz223XmlDocuments> GetNotificationAndContractData(IList<PurchaseAndContractRegnumPair> purchaseAndContract223Regnums);


        Task<IList<PurchaseAndContract223IdsInfo>> Search223ЗакупкаIds(string inn, string kpp, SimpleDate firstDate, SimpleDate lastDate, bool useContractProcedures);

        Task<IList<string>> GetNotificationIdsByCn(string contractNumber, string inn, string kpp);

        Task<IList<string>> GetGontractIdsByPn(string purchaseNumber, string inn, string kpp);
    }
}
