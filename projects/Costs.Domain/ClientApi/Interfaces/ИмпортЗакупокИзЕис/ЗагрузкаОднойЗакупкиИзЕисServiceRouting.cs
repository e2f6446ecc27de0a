namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    /// <summary>
    /// маршрутизации для импорта одной закупки из ЕИС
    /// </summary>
    public static class ЗагрузкаОднойЗакупкиИзЕисServiceRouting
    {
        /// <summary>
        /// Route for importing one purchase. It is separate from the bulk import route.
        /// </summary>
        public const string ЗагрузкаОднойЗакупкиИзЕисUrl = "api/singleZakupkaEisImport";
    }
}
