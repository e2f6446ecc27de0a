/*
 * Route constants for the monthly 223-ФЗ report API controller and its three actions.
 */
namespace Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ
{
    public static class ЕжемесячныйОтчет223ФЗServiceRouting
    {
        public const string Name = "API для ежемесячного отчета 223-ФЗ";

        public const string ControllerUri = "api/monthReport223";
        /// <summary>
        /// The {action} placeholder takes an action constant, e.g. "api/monthReport223/get-items".
        /// </summary>
        public const string ControllerRoute = ControllerUri + "/{action}";

        public const string GetItemsAction = "get-items";
        public const string GetItemsНакопительнымИтогомAction = "get-items-cummulative";
        public const string CalculateAction = "calculate";
    }
}
