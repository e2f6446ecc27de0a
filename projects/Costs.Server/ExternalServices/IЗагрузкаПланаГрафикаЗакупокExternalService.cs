/*
 * Fetches plan-graph data by ЗагрузкаПланаГрафикаЗакупокArgs, in single and list forms. Versions
 * come back as an int or as registration-number and version tuples, and plans come back as
 * ПланГрафикЗакупок objects.
 */
using System.Collections.Generic;
using Costs.ClientApi.Interfaces;
using Costs.Domain.ПГ20;

namespace Costs.Server.ExternalServices
{
    public interface IЗагрузкаПланаГрафикаЗакупокExternalService
    {
        int GetTenderPlanVersion(ЗагрузкаПланаГрафикаЗакупокArgs args);

        List<(string RegistrationNumber, int Version)> GetTenderPlanVersions(ЗагрузкаПланаГрафикаЗакупокArgs args);

        ПланГрафикЗакупок GetTenderPlan20(ЗагрузкаПланаГрафикаЗакупокArgs args);

        List<ПланГрафикЗакупок> GetTenderPlans20(ЗагрузкаПланаГрафикаЗакупокArgs args);
    }
}
