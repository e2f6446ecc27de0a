/*
 * Relative route of the contract specification check endpoint.
 */
namespace Costs.ClientApi.Interfaces.ПроверкаИзмененияИменСпецификацийКонтракта
{
	public static class ПроверкаИзмененияСпецификацийКонтрактаRouting
	{
		public static string ПроверкаАктуальностиСпецификацийКонтрактаUrl => "api/specChecker";
	}
}
