/*
 * Route constants for this API: a base path plus an update action segment.
 */
namespace Costs.ClientApi.Interfaces
{
    /// <summary>
    /// маршрутизация API сервиса
    /// </summary>
    public static class ИсполнениеModificationServiceRouting
    {
        public const string BaseUrl = "api/ispolnenieMod";
        public const string UpdateAction = "update";
    }
}
