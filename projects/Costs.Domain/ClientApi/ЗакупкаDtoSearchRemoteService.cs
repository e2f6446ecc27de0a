/*
 * Sends a Закупка search request to the server and returns the results. A failed call does not
 * throw; the status and error body go into the Error field of the returned results instead.
 */
using System;
using Costs.ClientApi.Interfaces.ЗакупкаDtoSearch;
using Costs.NetUtils;
using System.Net.Http;

namespace Costs.ClientApi
{
    class ЗакупкаDtoSearchRemoteService : IЗакупкаDtoSearchService
    {
        private HttpClient _httpClient;
        
        
        public ЗакупкаDtoSearchRemoteService(HttpClient httpClient)
        {
            _httpClient = httpClient;
        }

        
        public ЗакупкаDtoSearchResults Find(ЗакупкаDtoSearchRequest request)
        {
            var response = _httpClient.Post(ЗакупкаDtoSearchServiceRouting.ActionUrl("find"), request);
            // For example, a 500 response gives Error "status: InternalServerError error: "
            // followed by the body read as a string, with no results.
            if (!response.IsSuccessStatusCode)
            {
                var error = response.GetContent<string>();
                return new ЗакупкаDtoSearchResults {Error = String.Format("status: {0} error: {1}", response.StatusCode, error)};
            }
            
            // On success the whole response is deserialized as search results.
            return response.GetContent<ЗакупкаDtoSearchResults>();
        }
    }
}
