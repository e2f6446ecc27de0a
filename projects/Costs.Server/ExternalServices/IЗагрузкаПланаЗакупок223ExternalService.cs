/*
 * Has the same shape for 223 purchase plans. Each method takes ЗагрузкаПланаЗакупок223Args and
 * returns either one version or plan, or a list of reg number and version pairs or of plans.
 */
using System.Collections.Generic;
using Costs.ClientApi;
using Costs.Domain.ПЗ223;

namespace Costs.Server.ExternalServices
{
    public interface IЗагрузкаПланаЗакупок223ExternalService
    {
         int GetPurchasePlan223Version(ЗагрузкаПланаЗакупок223Args args);

         List<PurchasePlan223RegNumAndVersion> GetPurchasePlan223Versions(ЗагрузкаПланаЗакупок223Args args);

         ПланЗакупок223 GetPurchasePlan223(ЗагрузкаПланаЗакупок223Args args);
         List<ПланЗакупок223> GetPurchasePlans223(ЗагрузкаПланаЗакупок223Args args);
    }
}
