/*
 * Client-side access to purchase plan data on the server. Every method builds a relative path,
 * adds the key/value pairs it needs through UrlSuffixHelper, sends a GET through the HttpClient
 * held by EntityRemoteService, and deserializes the body on success. Any non-success status
 * becomes an exception built from the response. Entity calls build on the base path passed to the
 * constructor, while EIS and DTO calls use their own fixed paths. The methods share no state
 * beyond the client, so they can be called in any order.
 */
using Costs.ClientApi.ServerInteraction.Services.Interfaces;
using Costs.Domain;
using Costs.Domain.ПЗ223;
using Costs.NetUtils;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using Costs.Domain.Закупки;
using System.Globalization;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class PurchasePlan223RemoteService: EntityRemoteService<ПланЗакупок223>, IPurchasePlan223Service
    {
        /// <summary>
        /// EIS endpoints live under their own controller and are not built from entityPath.
        /// </summary>
        private const string eisPurchasePlan223Path = "api/purchaseplan223eis/GetPurchasePlan223";
        private const string eisPurchasePlans223Path = "api/purchaseplan223eis/GetPurchasePlans223";
        private const string eisPurchasePlan223VersionsPath = "api/purchaseplan223eis/GetPurchasePlan223Versions";
        private const string eisPurchasePlan223VersionPath = "api/purchaseplan223eis/GetPurchasePlan223Version";
        private const string dtoPath = "api/purchaseplan223dto";
        /// <summary>
        /// The base path given here becomes entityPath, which GetId and GetIds extend with "/GetId"
        /// and "/GetIds".
        /// </summary>
        public PurchasePlan223RemoteService(HttpClient client)
            : base(client, "api/purchaseplan223")
        {
        }
        /// <summary>
        /// Looks up a plan id for a year and customer. There is no null guard here, so a null
        /// заказчик fails when its Id is read.
        /// </summary>
        public int? GetId(int year, Заказчик заказчик)
        {
            var path = string.Format("{0}/GetId", entityPath);

            Dictionary<string, string> suffix = new Dictionary<string, string>();
            // Invariant culture keeps the digits culture-independent: year 2024 is always sent as
            // "2024".
            suffix.Add("Year", year.ToString(CultureInfo.InvariantCulture));
            suffix.Add("ZakazchikId", заказчик.Id.ToString(CultureInfo.InvariantCulture));
            path += UrlSuffixHelper.GenerateUrlSuffix(suffix);

            var response = client.GetResponse(path);

            if (response.IsSuccessStatusCode)
            {
                // The result is typed int?, so callers must handle a null id.
                return response.GetContent<int?>();
            }

            // No value is returned on failure; the caller receives the exception built from the
            // response.
            throw response.CreateException();
        }

        /// <summary>
        /// Uses a fixed path with no parameters instead of entityPath.
        /// </summary>
        public List<PurchasePlan223DTO> GetAllDTOs()
        {
            var path = "api/purchaseplan223dto/getAll";

            var response = client.GetResponse(path);

            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<List<PurchasePlan223DTO>>();
            }

            throw response.CreateException();

        }

        /// <summary>
        /// Same request pattern as GetId, filtered only by the customer's Id.
        /// </summary>
        public List<int?> GetIds(Заказчик заказчик)
        {
            var path = string.Format("{0}/GetIds", entityPath);

            Dictionary<string, string> suffix = new Dictionary<string, string>();
            suffix.Add("ZakazchikId", заказчик.Id.ToString(CultureInfo.InvariantCulture));
            path += UrlSuffixHelper.GenerateUrlSuffix(suffix);

            var response = client.GetResponse(path);

            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<List<int?>>();
            }

            throw response.CreateException();
        }


        /// <summary>
        /// Fetches a single EIS plan by registration number, year and customer; the customer is
        /// checked for null, but pgRegNum is passed on as given.
        /// </summary>
        public ПланЗакупок223 GetEISPurchasePlan223(string pgRegNum, int год, Заказчик заказчик)
        {
            if(заказчик == null)
            {
                throw new System.ArgumentNullException(nameof (заказчик));
            }

            var path = string.Format("{0}", eisPurchasePlan223Path);

            Dictionary<string, string> suffix = new Dictionary<string, string>();
            suffix.Add("Pz223RegNum", pgRegNum);
            suffix.Add("Year", год.ToString(CultureInfo.InvariantCulture));
            // When ИКО is null, the null-conditional call stores a null value under
            // OrganizationId.
            suffix.Add("OrganizationId", заказчик.ИКО?.ToString(CultureInfo.InvariantCulture));
            path += UrlSuffixHelper.GenerateUrlSuffix(suffix);

            var response = client.GetResponse(path);

            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<ПланЗакупок223>();
            }

            throw response.CreateException();
        }

        /// <summary>
        /// This overload sends no year; the overload below adds one.
        /// </summary>
        public List<ПланЗакупок223> GetEISPurchasePlans223(Заказчик заказчик)
        {
            if (заказчик == null)
            {
                throw new System.ArgumentNullException(nameof(заказчик));
            }
            var path = string.Format("{0}", eisPurchasePlans223Path);
            Dictionary<string, string> suffix = new Dictionary<string, string>();
            suffix.Add("OrganizationId", заказчик.ИКО?.ToString(CultureInfo.InvariantCulture));
            path += UrlSuffixHelper.GenerateUrlSuffix(suffix);

            var response = client.GetResponse(path);

            if (response.IsSuccessStatusCode)
            {
                // ToList returns a new list built from the deserialized one, and it throws
                // ArgumentNullException if the content is null.
                return response.GetContent<List<ПланЗакупок223>>().ToList();
            }
            throw response.CreateException();
        }

        public List<ПланЗакупок223> GetEISPurchasePlans223(int year, Заказчик заказчик)
        {
            if (заказчик == null)
            {
                throw new System.ArgumentNullException(nameof(заказчик));
            }

            // Appending "Y" selects the year-filtered endpoint, e.g.
            // "api/purchaseplan223eis/GetPurchasePlans223Y".
            var path = string.Format("{0}Y", eisPurchasePlans223Path);

            Dictionary<string, string> suffix = new Dictionary<string, string>();
            suffix.Add("OrganizationId", заказчик.ИКО?.ToString(CultureInfo.InvariantCulture));
            suffix.Add("Year", year.ToString(CultureInfo.InvariantCulture));
            path += UrlSuffixHelper.GenerateUrlSuffix(suffix);

            var response = client.GetResponse(path);

            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<List<ПланЗакупок223>>().ToList();
            }
            throw response.CreateException();
        }

        /// <summary>
        /// Returns registration number and version pairs for every plan of the customer, with no
        /// year filter.
        /// </summary>
        public System.Collections.Generic.List<PurchasePlan223RegNumAndVersion> GetEISPurchasePlan223Versions(Заказчик заказчик)
        {
            if (заказчик == null)
            {
                throw new System.ArgumentNullException(nameof(заказчик));
            }
            var path = string.Format("{0}", eisPurchasePlan223VersionsPath);
            Dictionary<string, string> suffix = new Dictionary<string, string>();
            suffix.Add("OrganizationId", заказчик.ИКО?.ToString(CultureInfo.InvariantCulture));
            path += UrlSuffixHelper.GenerateUrlSuffix(suffix);

            var response = client.GetResponse(path);

            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<List<PurchasePlan223RegNumAndVersion>>();
            }
            throw response.CreateException();

        }

        public System.Collections.Generic.List<PurchasePlan223RegNumAndVersion> GetEISPurchasePlan223Versions(int year,
            Заказчик заказчик)
        {
            if (заказчик == null)
            {
                throw new System.ArgumentNullException(nameof(заказчик));
            }

            // As with the plans overload, the "Y" suffix selects the year-filtered versions
            // endpoint.
            var path = string.Format("{0}Y", eisPurchasePlan223VersionsPath);

            Dictionary<string, string> suffix = new Dictionary<string, string>();
            suffix.Add("Year", year.ToString(CultureInfo.InvariantCulture));
            suffix.Add("OrganizationId", заказчик.ИКО?.ToString(CultureInfo.InvariantCulture));
            path += UrlSuffixHelper.GenerateUrlSuffix(suffix);

            var response = client.GetResponse(path);

            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<List<PurchasePlan223RegNumAndVersion>>();
            }
            throw response.CreateException();

        }

        public System.Nullable<int> GetEISPurchasePlan223Version(string pgRegNum)
        {
            // A null or empty registration number yields null without any request being made.
            if (string.IsNullOrEmpty(pgRegNum))
            {
                return null;
            }

            var path = string.Format("{0}", eisPurchasePlan223VersionPath);
            Dictionary<string, string> suffix = new Dictionary<string, string>();
            suffix.Add("pz223RegNum", pgRegNum);
            path += UrlSuffixHelper.GenerateUrlSuffix(suffix);

            var response = client.GetResponse(path);

            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<int?>();
            }
            throw response.CreateException();

        }
    }
}
