/*
 * Loader for 44 notifications and contracts, keyed by customer regnum. The document load and the
 * two cross lookups are async. The four GetIDsBy methods are synchronous and share the same
 * parameters: a customer regnum and a SimpleDate range.
 */
using Mirivex.Clr;
using SimpleDate = Costs.ClientApi.Interfaces.SimpleDate;
using Costs.ClientApi.ServerInteraction.Services;
using Costs.Eis.ContractsAndNotifications;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Costs.Server.ExternalServices
{
    public interface IЗагрузкаИзвещенийИКонтрактов44ExternalService
    {
        /// <summary>
        /// Returns PurchaseXDoc items for all given regnum pairs in one awaited call.
        /// </summary>
        Task<IList<PurchaseXDoc>> GetNotificationAndContractXmls(IList<PurchaseAndContractRegnumPair> purchaseAndContract44Regnums);
        Task<IList<string>> GetNotificationIdsByCn(string contractNumber, string customerRegnum);
        Task<IList<string>> GetGontractIdsByPn(string purchaseNumber, string customerRegnum);

        IList<PurchaseAndContract44IdsInfo> GetIDsByActivity(string customerRegNumber, SimpleDate firstDate, SimpleDate lastDate);

        IList<PurchaseAndContract44IdsInfo> GetIDsByNotificationPublishDate(string customerRegNumber, SimpleDate firstDate, SimpleDate lastDate);

        IList<PurchaseAndContract44IdsInfo> GetIDsByContractSignDate(string customerRegNumber, SimpleDate firstDate, SimpleDate lastDate);
        IList<PurchaseAndContract44IdsInfo> GetIDsByExecutionDate(string customerRegNumber, SimpleDate firstDate, SimpleDate lastDate);
    }
}
