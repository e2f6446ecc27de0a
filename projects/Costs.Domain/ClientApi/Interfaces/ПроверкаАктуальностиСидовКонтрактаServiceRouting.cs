/*
 * Single constant holding the base route of the sidfixer API.
 */
namespace Costs.ClientApi.Interfaces
{
    public static class ПроверкаАктуальностиСидовКонтрактаServiceRouting
    {
        public const string ПроверкаАктуальностиСидовКонтрактаUrl = "api/sidfixer";
    }
}
