/*
 * Catalogues category and action pairs as StatisticActionInfo instances, grouped into nested
 * static classes with one class per category. Each nested class keeps its category text in a
 * private constant that every field of that class reuses. As a result, an event's category always
 * matches its class. In each group the category text equals the nested class name.
 */
namespace Costs.Statistic.Статистика
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// Класс-памятка для использования в статистике места/действия/значения
    /// из этого класса следует перенести только место и действие (а то компиополомойка)
    /// </summary>
    [Obsolete("лучше использовать class StatisticEvents")]
    public static class StatisticActions
    {
        /// <summary>
        /// Action texts here, as in most groups, repeat the field name exactly.
        /// </summary>
        public static class UIPerformance
        {
            private const string Category = "UIPerformance";
            public static StatisticActionInfo CommandToShown = new StatisticActionInfo(Category, "CommandToShown");
            public static StatisticActionInfo Reload = new StatisticActionInfo(Category, "Reload");
            public static StatisticActionInfo Save = new StatisticActionInfo(Category, "Save");
            public static StatisticActionInfo StartToMainFormShown = new StatisticActionInfo(Category, "StartToMainFormShown");
        }

        /// <summary>
        /// Single-action group, so a new action needs only another field built from Category.
        /// </summary>
        public static class ServerPerformance
        {
            private const string Category = "ServerPerformance";
            /// <summary>
            /// The matching error action UpdateZakupkaCacheError lives under
            /// ServerOperationFailure, so success and failure are reported in different categories.
            /// </summary>
            public static StatisticActionInfo UpdateZakupkaCache = new StatisticActionInfo(Category, "UpdateZakupkaCache");
        }

        public static class UserOperationFailure
        {
            private const string Category = "UserOperationFailure";
            public static StatisticActionInfo AppServerConnection = new StatisticActionInfo(Category, "AppServerConnection");
            public static StatisticActionInfo OpenUrlFailed = new StatisticActionInfo(Category, "OpenUrlFailed");
        }

        /// <summary>
        /// Three failure actions share the ServerOperationFailure category and differ only in
        /// action text.
        /// </summary>
        public static class ServerOperationFailure
        {
            private const string Category = "ServerOperationFailure";
            public static StatisticActionInfo UpdateInfoServerConnection = new StatisticActionInfo(Category, "UpdateInfoServerConnection");
            public static StatisticActionInfo ExternalServerRequestError = new StatisticActionInfo(Category, "ExternalServerRequestError");
            public static StatisticActionInfo UpdateZakupkaCacheError = new StatisticActionInfo(Category, "UpdateZakupkaCacheError");
        }

        public static class Licensing
        {
            /// <summary>
            /// "Licensing" is also the value of КатегорияСтатистики.Лицензирование, so both sources
            /// report under one category string.
            /// </summary>
            private const string Category = "Licensing";
            public static StatisticActionInfo MaxOrganizationsExceeded = new StatisticActionInfo(Category, "MaxOrganizationsExceeded");
            public static StatisticActionInfo MaxWorkPlacesExceeded = new StatisticActionInfo(Category, "MaxWorkPlacesExceeded");
        }

        public static class Connections
        {
            private const string Category = "Connections";
            public static StatisticActionInfo ClientReport = new StatisticActionInfo(Category, "ClientReport");
            public static StatisticActionInfo ServerReport = new StatisticActionInfo(Category, "ServerReport");
        }

        public static class ServerApiAction
        {
            private const string Category = "ServerApiAction";
            /// <summary>
            /// OnActionExecuting, OnActionExecuted and OnException share one category, so only the
            /// action text tells the three apart.
            /// </summary>
            public static StatisticActionInfo OnActionExecuting = new StatisticActionInfo(Category, "OnActionExecuting");
            public static StatisticActionInfo OnActionExecuted = new StatisticActionInfo(Category, "OnActionExecuted");
            public static StatisticActionInfo OnException = new StatisticActionInfo(Category, "OnException");
        }

        public static class SKP
        {
            private const string Category = "SKP";
            /// <summary>
            /// Unlike its field name, this action text is "СпособРазмещения.ValueChanged", so the
            /// recorded action differs from the identifier.
            /// </summary>
            public static StatisticActionInfo СпособРазмещенияChanged = new StatisticActionInfo(Category, "СпособРазмещения.ValueChanged");
            public static StatisticActionInfo СтрокаChanged = new StatisticActionInfo(Category, "СтрокаChanged");
            public static StatisticActionInfo ApplyClicked = new StatisticActionInfo(Category, "ApplyClicked");
        }



        /// <summary>
        /// Private and itself obsolete; shows the call form Statistics.Event(info, payload) with an
        /// anonymous object as the payload.
        /// </summary>
        [Obsolete("лучше использовать class StatisticEvents")]
        private static class Tester
        {
            public static void Test()
            {
                Statistics.Event(ServerApiAction.OnException, new {Test = "some test data"});
            }
        }
    }
}
