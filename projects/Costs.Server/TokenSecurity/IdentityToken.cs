/*
 * Wraps a user id as a token whose string form is the id itself, so FromString and ToString
 * round-trip the value unchanged.
 */
using Costs.Domain;

namespace Costs.Server.TokenSecurity
{
    public class IdentityToken
    {
        public string UserId { get; set; }


        public static IdentityToken FromString(string token)
        {
            return new IdentityToken
            {
                UserId = token,
            };
        }

        public override string ToString()
        {
            return UserId;
        }
    }
}
