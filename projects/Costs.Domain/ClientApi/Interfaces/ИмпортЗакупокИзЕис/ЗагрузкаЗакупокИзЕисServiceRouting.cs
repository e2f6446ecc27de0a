/*
 * Single base route constant for the purchase import API.
 */
namespace Costs.ClientApi.Interfaces.ИмпортЗакупокИзЕис
{
    public static class ЗагрузкаЗакупокИзЕисServiceRouting
    {
        public const string ЗагрузкаЗакупокИзЕис = "api/zakupkaEisImport";
    }
}
