/*
 * Copies the code, digital code and name of a scheme currency object into a plain import record,
 * and returns null instead of a record when no currency is given.
 */
using Costs.Eis.Scheme.SchemeInterfaces223;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Common
{
    public class CurrencyImportData
    {
        public string code;
        public string digitalCode;
        public string name;
    }
    
    internal static class CurrencyFiller
    {
        public static CurrencyImportData GetCurrencyImportData( IcurrencyType currencyType )
        {
            if (currencyType == null)
                return null;

            // Values are assigned as they come, so null or empty strings pass through unchanged.
            return new CurrencyImportData
                   {
                       code = currencyType.code,
                       digitalCode = currencyType.digitalCode,
                       name = currencyType.name
                   };
        }
    }
}
