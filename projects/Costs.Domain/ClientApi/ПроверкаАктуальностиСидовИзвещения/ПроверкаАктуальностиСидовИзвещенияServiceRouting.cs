/*
 * Single constant holding the base route of the notifsidfixer API endpoint.
 */
namespace Costs.ClientApi.ПроверкаАктуальностиСидовИзвещения
{
    public static class ПроверкаАктуальностиСидовИзвещенияServiceRouting
    {
        public const string ПроверкаАктуальностиСидовИзвещенияUrl = "api/notifsidfixer";
    }
}
