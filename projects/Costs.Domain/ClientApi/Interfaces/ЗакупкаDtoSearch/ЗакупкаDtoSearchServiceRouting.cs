/*
 * Route constants for the purchase search controller.
 */
namespace Costs.ClientApi.Interfaces.ЗакупкаDtoSearch
{
    public static class ЗакупкаDtoSearchServiceRouting
    {
        public const string Name = "Поиск закупок в таблице";
        public const string ControllerUrl = "api/searchZakupka";
        public const string ControllerRoute = ControllerUrl + "/{action}";
        public const string FindAction = "find";
        /// <summary>
        /// ActionUrl(FindAction) gives "api/searchZakupka/find".
        /// </summary>
        public static string ActionUrl(string action) {
            return ControllerUrl + "/" + action;
        }
    }
}
