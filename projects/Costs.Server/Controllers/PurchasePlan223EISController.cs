/*
 * Serves plans loaded from an external service on request, filtered by registration number, year
 * and organization id. Each plan the service returns is passed to the import adapter together with
 * the current request's security user, and the converted entity is returned to the caller. The
 * version endpoints pass the service's answer through unchanged. Overloads that share a method
 * name are told apart only by their routes, such as "GetPurchasePlans223" and
 * "GetPurchasePlans223Y".
 */
namespace Costs.Server.Controllers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Http;
    using Costs.ClientApi;
    using Costs.Domain.ПЗ223;
    using Costs.Server.Controllers.Adapters;
    using Costs.Server.ExternalServices;
    using Costs.Server.Security;
    using Mirivex.Domain;

    /// <summary>Контроллер загрузки плана закупок из ЕИС.</summary>
    [RoutePrefix("api/PurchasePlan223EIS")]
    public class PurchasePlan223EISController : CostsControllerBase
    {
        /// <summary>
        /// External service that every action here calls first; all arguments go in a single
        /// ЗагрузкаПланаЗакупок223Args object.
        /// </summary>
        private IЗагрузкаПланаЗакупок223ExternalService purchasePlanService;
        private ICostsSecurityManager costsSecurityManager;
        /// <summary>
        /// Converts a plan from the service into the returned ПланЗакупок223, given the requesting
        /// user.
        /// </summary>
        private ПланЗакупок223ImportRepositoryAdapter adapter;

        public PurchasePlan223EISController(IЗагрузкаПланаЗакупок223ExternalService purchasePlanService, ICostsSecurityManager costsSecurityManager, ПланЗакупок223ImportRepositoryAdapter adapter)
        {
            this.purchasePlanService = purchasePlanService;
            this.costsSecurityManager = costsSecurityManager;
            this.adapter = adapter;
        }

        [HttpGet]
        [Route("GetPurchasePlan223")]
        public ПланЗакупок223 GetPurchasePlan223(string pz223RegNum, int year, string organizationId = null)
        {
            // Only the fields this action knows are set on the args; organizationId may stay null.
            var plan = purchasePlanService.GetPurchasePlan223(new ЗагрузкаПланаЗакупок223Args() { OrganizationId = organizationId, PurchasePlan223Year = year, PurchasePlan223RegNum = pz223RegNum });

            // When the service finds nothing, null is returned and neither the adapter nor the
            // security user is touched.
            if (plan == null)
            {
                return null;
            }

            return adapter.Import(plan, GetRequestSecurityUser());
        }

        /// <summary>
        /// Lists every plan for one organization, with no year filter.
        /// </summary>
        [HttpGet]
        [Route("GetPurchasePlans223")]
        public List<ПланЗакупок223> GetPurchasePlans223(string organizationId = null)
        {
            // A missing organization id is an error here. The string "no ИКУ" becomes the
            // exception's parameter name, not its message.
            if (organizationId == null)
            {
                throw new ArgumentNullException("no ИКУ");
            }

            var plans = purchasePlanService.GetPurchasePlans223(new ЗагрузкаПланаЗакупок223Args() { OrganizationId = organizationId });

            var res = new List<ПланЗакупок223>();

            // Both null and empty results give an empty list, so callers never get null from this
            // action.
            if (plans == null || !plans.Any())
            {
                return res;
            }

            // The user is read once and shared by every Import call in the loop.
            var user = GetRequestSecurityUser();
            foreach (var plan in plans)
            {
                res.Add(adapter.Import(plan, user));
            }

            return res;
        }

        /// <summary>
        /// Year-filtered variant; year may be null, and it is copied to the args as is.
        /// </summary>
        [HttpGet]
        [Route("GetPurchasePlans223Y")]
        public List<ПланЗакупок223> GetPurchasePlans223(int? year, string organizationId = null)
        {
            // Unlike the overload without a year, a missing organization id returns an empty list
            // instead of throwing.
            if (organizationId == null)
            {
                return new List<ПланЗакупок223>();
            }
            var plans = purchasePlanService.GetPurchasePlans223(new ЗагрузкаПланаЗакупок223Args() { OrganizationId = organizationId, PurchasePlan223Year = year });

            var res = new List<ПланЗакупок223>();

            if (!plans.Any())
            {
                return res;
            }

            var user = GetRequestSecurityUser();
            foreach (var plan in plans)
            {
                var newPlan = adapter.Import(plan, user);
                res.Add(newPlan);
            }

            return res;
        }

        /// <summary>
        /// Needs only the registration number; organization and year are left unset on the args.
        /// </summary>
        [HttpGet]
        [Route("GetPurchasePlan223Version")]
        public int GetPurchasePlan223Version(string pz223RegNum)
        {
            return purchasePlanService.GetPurchasePlan223Version(new ЗагрузкаПланаЗакупок223Args() { PurchasePlan223RegNum = pz223RegNum });
        }

        [HttpGet]
        [Route("GetPurchasePlan223Versions")]
        public List<PurchasePlan223RegNumAndVersion> GetPurchasePlan223Versions(string organizationId)
        {
            if (organizationId == null)
            {
                throw new ArgumentNullException("no ИКУ");
            }

            return purchasePlanService.GetPurchasePlan223Versions(new ЗагрузкаПланаЗакупок223Args()
            {
                OrganizationId = organizationId
            });
        }

        /// <summary>
        /// Same check and call as the overload above, plus the optional year.
        /// </summary>
        [HttpGet]
        [Route("GetPurchasePlan223VersionsY")]
        public List<PurchasePlan223RegNumAndVersion> GetPurchasePlan223Versions(int? year, string organizationId = null)
        {
            if (organizationId == null)
            {
                throw new ArgumentNullException("no ИКУ");
            }

            return purchasePlanService.GetPurchasePlan223Versions(new ЗагрузкаПланаЗакупок223Args()
            {
                OrganizationId = organizationId,
                PurchasePlan223Year = year
            });
        }
    }
}
