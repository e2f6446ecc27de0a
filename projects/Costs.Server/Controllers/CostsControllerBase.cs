/*
 * Base for the server's Web API controllers. The three filter attributes apply to every subclass.
 * The helpers read the caller from per-request state (the sessionId header and the LoggedUser
 * request property) and turn failures of outside calls into an HTTP error response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using Costs.Domain.Security;
using Costs.NetUtils;
using Mirivex.Clr;

namespace Costs.Server.Controllers
{
    [CostsExceptionFilter]
    [CostsActionLogging]
    [CostsSecurityExceptionFilter]
    public abstract class CostsControllerBase : ApiController
    {
        /// <summary>
        /// Runs act and returns its value. On any exception it logs the error text together with
        /// the exception, then throws an HttpResponseException through ExternalServiceError.
        /// </summary>
        protected T WrapExternalError<T>(Func<T> act, ILog log, string error)
        {
            try
            {
                return act();
            }
            catch (Exception ex)
            {
                
                log.Error("{0} {1}", error, ex);
                ExternalServiceError(error);
            }
            // No path reaches this line, since ExternalServiceError always throws; it only gives
            // the method a return on every path.
            return default(T);
        }

        protected void ExternalServiceError(string error)
        {
            // Always throws, so a caller never continues past this call.
            throw new HttpResponseException(new HttpResponseMessage().SetExternalServiceError("Ошибка обращения к внешнему сервису КТРУ"));
        }


        protected ISecurityUser GetRequestSecurityUser() => GetUser(Request);

        /// <summary>
        /// Returns the first value of the sessionId request header, or null when the header is
        /// absent.
        /// </summary>
        protected string GetSessionId()
        {
            IEnumerable<string> headerValues;
            Request.Headers.TryGetValues("sessionId", out headerValues);
            return headerValues?.FirstOrDefault();
        }

        private ISecurityUser GetUser(HttpRequestMessage request)
        {
            ISecurityUser result;
            return TryGetUserFromRequest(request, out result) ? result : null;
        }

        /// <summary>
        /// Fails and leaves result null when the LoggedUser property is missing, holds null, or
        /// holds an object that does not implement ISecurityUser.
        /// </summary>
        private bool TryGetUserFromRequest(HttpRequestMessage request, out ISecurityUser result)
        {
            result = null;

            object requestProperty;
            if (!request.Properties.TryGetValue("LoggedUser", out requestProperty))
                return false;

            if (requestProperty == null) return false;

            result = requestProperty as ISecurityUser;

            return result != null;
        }
    }
}
