/*
 * Pulls plan data through IЗагрузкаПланаГрафикаЗакупокExternalService and stores it through
 * ПланГрафикЗакупокImportRepositoryAdapter on behalf of the requesting user. The import actions
 * fill a ЗагрузкаПланаГрафикаЗакупокArgs with only the criteria they receive, fetch one plan or a
 * list, and pass each plan to adapter.Import. The version actions only query the service and
 * return its answer, importing nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Costs.ClientApi.Interfaces;
using Costs.Domain.ПГ20;
using Costs.Server.Controllers.Adapters;
using Costs.Server.ExternalServices;
using System.Web.Http;
using Costs.Server.Core.BackendServices;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/TenderPlan20EIS")]
    public class TenderPlan20EISController : CostsControllerBase
    {
        private IЗагрузкаПланаГрафикаЗакупокExternalService tenderPlanService;
        private ПланГрафикЗакупокImportRepositoryAdapter adapter;


        public TenderPlan20EISController(IЗагрузкаПланаГрафикаЗакупокExternalService tenderPlanService,
            ПланГрафикЗакупокImportRepositoryAdapter adapter)
        {
            this.tenderPlanService = tenderPlanService;
            this.adapter = adapter;
        }

        [HttpPost]
        [Route("ImportTenderPlan20")]
        public ПланГрафикЗакупок ImportTenderPlan20(string pgRegNum, string organizationId, int year)
        {
            // All three criteria are set, so a single plan is requested by registry number,
            // organization and year.
            var planGrafic =
                tenderPlanService.GetTenderPlan20(new ЗагрузкаПланаГрафикаЗакупокArgs
                {
                    OrganizationId = organizationId,
                    TenderPlanYear = year,
                    TenderPlanRegNum = pgRegNum
                });
            // When the service finds nothing, nothing is imported and the client gets null.
            if (planGrafic == null)
            {
                return null;
            }
            // The adapter's result, not the fetched plan, is what the client receives, and the
            // current request's user is passed to the import.
            return adapter.Import(planGrafic, GetRequestSecurityUser());
        }

        [HttpPost]
        [Route("ImportTenderPlans20OrgYear")]
        public List<ПланГрафикЗакупок> ImportTenderPlans20(string organizationId, int? year)
        {
            // year is nullable here and copied as is, so a null year leaves TenderPlanYear unset
            // in the request.
            var planGraficList =
                tenderPlanService.GetTenderPlans20(new ЗагрузкаПланаГрафикаЗакупокArgs
                {
                    OrganizationId = organizationId,
                    TenderPlanYear = year
                });

            var result = new List<ПланГрафикЗакупок>();
            // An empty list returns an empty result without calling the adapter.
            if (!planGraficList.Any())
            {
                return result;
            }

            // Plans are imported one at a time in list order, with GetRequestSecurityUser called
            // for each. An exception from any import ends the loop, and the results gathered so
            // far never reach the client.
            foreach (var x in planGraficList)
            {
                result.Add(adapter.Import(x, GetRequestSecurityUser()));
            }

            return result;
        }

        [HttpPost]
        [Route("ImportTenderPlans20Org")]
        public List<ПланГрафикЗакупок> ImportTenderPlans20(string organizationId)
        {
            // The flow matches the year-filtered overload, but only OrganizationId is set; the two
            // overloads are told apart by their routes.
            var planGraficList =
                tenderPlanService.GetTenderPlans20(new ЗагрузкаПланаГрафикаЗакупокArgs
                {
                    OrganizationId = organizationId
                });

            var result = new List<ПланГрафикЗакупок>();
            if (!planGraficList.Any())
            {
                return result;
            }

            foreach (var x in planGraficList)
            {
                result.Add(adapter.Import(x, GetRequestSecurityUser()));
            }

            return result;
        }

        [HttpGet]
        [Route("GetTenderPlanVersion")]
        public int GetTenderPlanVersion(string pgRegNum)
        {
            // Only the registry number is set, and the service's version number is returned
            // directly.
            return tenderPlanService.GetTenderPlanVersion(new ЗагрузкаПланаГрафикаЗакупокArgs
            {
                TenderPlanRegNum = pgRegNum
            });
        }

        [HttpGet]
        [Route("GetTenderPlanVersionsOrgYear")]
        public List<(string, int)> GetTenderPlanVersions(string organizationId, int year)
        {
            // The service's list of string and int pairs for the organization and year is returned
            // unchanged.
            return tenderPlanService.GetTenderPlanVersions(new ЗагрузкаПланаГрафикаЗакупокArgs
            {
                OrganizationId = organizationId,
                TenderPlanYear = year
            });
        }
    }
}
