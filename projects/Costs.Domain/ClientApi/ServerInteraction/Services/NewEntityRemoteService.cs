/*
 * Implements the generic entity and dictionary contracts over HTTP. Each method builds a URL under
 * entityPath and sends it through the shared HttpClient. It then decodes the body, or throws the
 * exception built by CreateException when the status is not a success. Subclasses adapt entities
 * through virtual hooks: PreSendItem before Add, Update and Validate, and PostFetchItems and
 * PostFetchItem after fetching.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Costs.Domain;
using Costs.NetUtils;
using Mirivex.Clr.Standard;
using Mirivex.Domain;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public class NewEntityRemoteService<T> : IEntityService<T>, IEntityDictionaryService<T>
        where T : class, IEntity
    {
        protected readonly HttpClient client;
        /// <summary>
        /// Prefix of every request path; for example, with entityPath "contracts", Get(5) requests
        /// "contracts/get?id=5".
        /// </summary>
        protected readonly string entityPath;

        public NewEntityRemoteService(HttpClient client, string entityPath)
        {
            this.client = client;
            this.entityPath = entityPath;
        }

        public virtual IList<T> GetAll()
        {
            String url = $"{entityPath}/getall";

            var response = client.GetResponse(url);
            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            IList<T> result = response.GetContent<IList<T>>();
            // The list hook runs first and may replace the list; the per-item hook then runs on
            // each element of the list it returned.
            result = PostFetchItems(result);
            foreach (var item in result)
            {
                PostFetchItem(item);
            }
            return result;
        }

        public T Get(int id)
        {
            var url = $"{entityPath}/get?id={id}";
            var response = client.GetResponse(url);
            if (!response.IsSuccessStatusCode)
            {
                 throw response.CreateException();
            }

            T result = response.GetContent<T>();
            // Only the per-item hook runs for a single fetch; PostFetchItems is not called.
            PostFetchItem(result);
            return result;
        }

        public void Delete(int id)
        {
            var url = $"{entityPath}/delete?id={id}";

            // Blocks on the asynchronous delete until the response arrives.
            var response = client.DeleteAsync(url).Result;

            if (!response.IsSuccessStatusCode) throw response.CreateException();

            // A success status can still carry validation errors, which are thrown as
            // ValidationErrorsException rather than returned.
            ValidationResult result = response.GetContent<ValidationResult>();
            if( result.HasErrors() )
                throw new ValidationErrorsException(result);
        }

        public EntityActionResult Update( T entity, bool ignoreWarnings )
        {
            var url = $"{entityPath}/update?id={entity.Id}&ignoreWarnings={ignoreWarnings}";

            // The hook's return value is discarded here and in Add and Validate, so an override
            // only takes effect by changing the passed entity.
            PreSendItem(entity);

            HttpResponseMessage response = client.Put<T>(url, entity);

            if (!response.IsSuccessStatusCode)
            {
                throw response.CreateException();
            }

            ValidationResult result = response.GetContent<ValidationResult>();
            // A null or error-free ValidationResult counts as success, returning the entity's
            // existing Id.
            if ( result != null && result.HasErrors() )
            {
                return EntityActionResult.Fail(result);
            }

            return EntityActionResult.Success(entity.Id);
        }

        public IList<DependencyChain> GetDependencies(T entity)
        {
            // Asks the server for the dependency chains of the entity by its Id.
            var url = $"{entityPath}/dep?depId={entity.Id}";

            var response = client.GetResponse(url);
            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<IList<DependencyChain>>();
            }

            throw response.CreateException();
        }

        public EntityActionResult Add( T entity, bool ignoreWarnings )
        {
            var url = $"{entityPath}/add?ignoreWarnings={ignoreWarnings}";

            PreSendItem(entity);

            var response = client.Post<T>(url, entity);

            if (response.IsSuccessStatusCode)
            {
                (ValidationResult vResult, int newItemId) = response.GetContent<(ValidationResult, int)>();
                // On errors the entity's Id is left unchanged.
                if (vResult.HasErrors()) return EntityActionResult.Fail(vResult);

                entity.Id = newItemId;

                return EntityActionResult.Success(entity.Id);
            }

            throw response.CreateException();
        }

        public EntityActionResult Validate(T entity)
        {
            var url = $"{entityPath}/validate";

            PreSendItem(entity);

            // Uses PUT like Update but puts no id in the URL; the server's ValidationResult is
            // returned wrapped through EntityActionResult.Fail whatever it holds.
            var response = client.Put<T>(url, entity);

            if( response.IsSuccessStatusCode )
            {
                ValidationResult vr = response.GetContent<ValidationResult>();
                return EntityActionResult.Fail( vr );
            }

            throw response.CreateException();
        }

        /// <summary>
        /// By default the hooks do nothing, and items pass through unchanged.
        /// </summary>
        protected virtual void PostFetchItem(T item)
        {
        }

        protected virtual IList<T> PostFetchItems(IList<T> items)
        {
            return items;
        }

        protected virtual T PreSendItem(T entity)
        {
            return entity;
        }
    }
}
