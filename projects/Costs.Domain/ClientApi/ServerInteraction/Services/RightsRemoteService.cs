/*
 * Asks the server about the current user's rights over HTTP GET and throws the response-built
 * exception on failure. The properties cache nothing, so each read is a new round trip. The
 * extension method lets callers pass a type argument in place of a name string.
 */
using Costs.Domain;
using Costs.NetUtils;
using System.Net.Http;

namespace Costs.ClientApi.ServerInteraction.Services
{
    public static class RightsRemoteServiceExtension
    {
        public static bool IsAllowedToUpdate<T>(this IRightsRemoteService @this)
        {
            // The assembly-qualified name includes the assembly name as well as the namespace and
            // type name.
            return @this.IsAllowedToUpdate(typeof(T).AssemblyQualifiedName);
        }
    }
    public class RightsRemoteService : IRightsRemoteService
    {
        private const string PATH = "api/rights";
        private HttpClient client;
        public RightsRemoteService(HttpClient client)
        {
            this.client = client;
        }

      
        /// <summary>
        /// Each read of this property performs a request; store the value if it is needed
        /// repeatedly.
        /// </summary>
        public bool IsAdmin
        {
            get
            {
                var path = "api/rights/isadmin";

                var response = client.GetResponse(path);

                if (response.IsSuccessStatusCode)
                {
                    return response.GetContent<bool>();
                }

                throw response.CreateException();
            }
        }

        
        public bool NoSecurity
        {
            get
            {
                var path = "api/rights/nosecurity";

                var response = client.GetResponse(path);

                if (response.IsSuccessStatusCode)
                {
                    return response.GetContent<bool>();
                }

                throw response.CreateException();
            }
        }

        
        public bool IsAllowedToUpdate(string typeFullName)
        {
            // The type name is appended directly after "typeFullName=".
            var path = "api/rights/isallowedtoupdate?typeFullName=" + typeFullName;
            var response = client.GetResponse(path);

            if (response.IsSuccessStatusCode)
            {
                return response.GetContent<bool>();
            }

            throw response.CreateException();
        }
    }
}
