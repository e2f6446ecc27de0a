/*
 * Declares exchanging a login and password for a token string.
 */
namespace Costs.ClientApi.ServerInteraction.Services
{
	public interface ITokenService
	{
		string GetToken(string login, string password);
	}
}
