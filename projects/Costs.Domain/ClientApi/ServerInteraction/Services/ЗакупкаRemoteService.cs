/*
 * Client-side proxy for Закупка records. Each service call becomes an HTTP request under
 * api/purchase or api/PurchasesLinks, and each response is read back into domain objects. Every
 * method that sends a request checks the status code first and throws the exception built from the
 * response before reading any body. Save chooses POST add or PUT update by whether the entity is
 * transient. Add and Update both go through SaveForActionResult, which calls Save and turns its
 * outcome into an EntityActionResult. All methods are synchronous.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Costs.Domain;
using Costs.Domain.Interfaces;
using Costs.Domain.Закупки;
using Costs.Domain.ПГ20;
using Costs.Domain.ServerInteraction;
using Costs.Domain.СообщенияВалидации;
using Costs.NetUtils;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class ЗакупкаRemoteService : IЗакупкаService
    {
        private const string _связиRoute = "api/PurchasesLinks";
        private const string _закупкаControllerRoute = "api/purchase";
        private readonly HttpClient _client;

        public ЗакупкаRemoteService(HttpClient client)
        {
            _client = client;
        }

        public IList<Закупка> GetAll()
        {
            // Unfiltered listing is not available through this client; only
            // GetAll(ЗакупкаGetAllFilter) returns purchases.
            throw new NotSupportedException();
        }

        public Закупка Get(int id)
        {
            var response = _client.GetResponse($"{_закупкаControllerRoute}/get?id={id}");

            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            // The body is first read as a string and then parsed by CostsJsonSerializer, instead
            // of being deserialized directly by GetContent as in the other methods here.
            var res = response.GetContent<string>();
            return CostsJsonSerializer.Deserialize<Закупка>(res);
        }

        public void Delete(int id)
        {
            // Deletion can fail in two ways: a non-success status throws the response exception,
            // and a success status whose ValidationResult has errors throws a plain Exception with
            // the joined error text.
            var response = _client.DeleteAsync($"{_закупкаControllerRoute}/delete?id={id}").Result;

            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            var validationResult = response.GetContent<ValidationResult>();
            if (validationResult.HasErrors())
                throw new Exception(validationResult.ErrorsToString());
        }

        public IList<DependencyChain> GetDependencies(Закупка закупка)
        {
            // Forwards only the entity's Id, so закупка must not be null.
            return GetDependencies(закупка.Id);
        }

        public IList<DependencyChain> GetDependencies(int id)
        {
            var query = $"{_закупкаControllerRoute}/dependencies?id={id}";
            var response = _client.GetResponse(query);

            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            return response.GetContent<IList<DependencyChain>>();
        }

        public ЗакупкаServiceResult Save(Закупка закупка, bool ignoreWarnings)
        {
            HttpResponseMessage response;

            // Only IsTransient picks the route, so Add and Update reach the same endpoint for the
            // same entity; ignoreWarnings travels in the query string.
            if (закупка.IsTransient())
                response = _client.Post($"{_закупкаControllerRoute}/add?ignoreWarnings={ignoreWarnings}", закупка);
            else
                response = _client.Put($"{_закупкаControllerRoute}/update?ignoreWarnings={ignoreWarnings}", закупка);

            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            // The body is a pair: the validation result and the purchase as returned by the
            // server. The purchase's Id is what SaveForActionResult reports on success.
            var (validationResult, updatedПланГрафик) = response.GetContent<(ValidationResult, Закупка)>();

            return new ЗакупкаServiceResult
            {
                Закупка = updatedПланГрафик,
                Errors = new CostsValidationResults(validationResult)
            };
        }

        /// <summary>
        /// The route is written out in full rather than built from _закупкаControllerRoute. The
        /// reply is deserialized straight into CostsValidationResults.
        /// </summary>
        public CostsValidationResults CostsValidate(Закупка закупка)
        {
            var response = _client.Post("api/purchase/costs-validate", закупка);

            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            var validationResult = response.GetContent<CostsValidationResults>();

            return validationResult;
        }

        public IList<Закупка> GetAll(ЗакупкаGetAllFilter filter)
        {
            var pgFilter = filter.ToPurchaseFilter();

            var url = "api/purchase/filter";
            var response = _client.Post(url, pgFilter);

            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            var purchases = response.GetContent<IList<Закупка>>();

            return purchases;
        }

        /// <summary>
        /// Converts the filter the same way as GetAll, but posts it to the links route and returns
        /// СвязьИзвещенияСПозициейПГ items instead of purchases.
        /// </summary>
        public IList<СвязьИзвещенияСПозициейПГ> GetСвязиИзвещенияСПозициейПГ(ЗакупкаGetAllFilter filter)
        {
            var url = $"{_связиRoute}/GetLinks";
            var response = _client.Post(url, filter.ToPurchaseFilter());

            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            var list = response.GetContent<IList<СвязьИзвещенияСПозициейПГ>>();

            return list;
        }

        /// <summary>
        /// Both the customer Id and the year go in the query string of a GET request.
        /// </summary>
        public ИспользованоФинОбеспечениеDto CalcИспользованоФинОбеспечениеDto(int заказчикId, int year)
        {
            var url = $"{_связиRoute}/GetFinDto?customerId={заказчикId}&year={year}";
            var response = _client.GetResponse(url);

            if (!response.IsSuccessStatusCode)
                throw response.CreateException();

            var list = response.GetContent<ИспользованоФинОбеспечениеDto>();

            return list;
        }
       

        public EntityActionResult Add(Закупка закупка, bool ignoreWarnings)
        {
            return SaveForActionResult(закупка, ignoreWarnings);
        }

        /// <summary>
        /// Always wraps the server's validation results in EntityActionResult.Fail, whatever they
        /// contain; nothing is stored here.
        /// </summary>
        public EntityActionResult Validate(Закупка закупка)
        {
            return EntityActionResult.Fail(CostsValidate(закупка));
        }

        public EntityActionResult Update(Закупка закупка, bool ignoreWarnings)
        {
            return SaveForActionResult(закупка, ignoreWarnings);
        }

        /// <summary>
        /// On success, the Id comes from the purchase in the server's reply, not from the argument;
        /// otherwise the errors collected by Save are returned.
        /// </summary>
        private EntityActionResult SaveForActionResult(Закупка закупка, bool ignoreWarnings)
        {
            var result = Save(закупка, ignoreWarnings);
            if (result.IsSuccess)
                return EntityActionResult.Success(result.Закупка.Id);

            return EntityActionResult.Fail(result.Errors);
        }
    }
}
