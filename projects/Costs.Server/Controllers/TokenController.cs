/*
 * Exchanges a credentials string posted in the body for a token from CredentialsManager. It
 * answers null instead of an error when the body is missing or the credentials fail validation, so
 * the client cannot tell those two cases apart.
 */
using Costs.Server.Security;
using System.Web.Http;
using Costs.Server.Core.BackendServices;

namespace Costs.Server.Controllers
{
    [RoutePrefix("api/Token")]
    public class TokenController : CostsControllerBase
    {
        private readonly CredentialsManager credentialsManager;

        public TokenController(CredentialsManager credentialsManager)
        {
            this.credentialsManager = credentialsManager;
        }

        [HttpPost, Route("token")]
        public string Token([FromBody] string parameter)
        {
            if (parameter == null)
            {
                return null;
            }

            // Only ValidateCredentialsException is turned into null; any other exception from
            // GenerateToken propagates.
            try
            {
                var token = credentialsManager.GenerateToken(parameter);
                return token;
            }
            catch (ValidateCredentialsException)
            {
                return null;
            }
        }
    }
}
