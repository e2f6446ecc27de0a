/*
 * Route constants for the report API: one base path and two action segments, contract and
 * execution.
 */
namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// маршрутизация API сервиса
    /// </summary>
    public static class ОтчетГозServiceRouting
    {
        public const string BaseUrl = "api/goz";

        public const string ReportКонтрактAction = "contract";
        public const string ReportИсполнениеAction = "execution";
    }
}
