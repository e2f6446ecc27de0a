/*
 * Copies a customer's INN and KPP from the scheme's main-info block into a record the caller has
 * already created. If the customer or its main info is missing, the record is left untouched.
 */
using Costs.Eis.Scheme.SchemeInterfaces223;
using Newtonsoft.Json;

namespace Costs.Presentation.ИмпортИзЕис.FZ223.Common
{
    public class CustomerImportData
    {
        public string ИНН;
        public string КПП;
    }

    public static class CustomerFiller
    {
        public static void FillCustomerImportData( CustomerImportData информацияОЗаказчике, IcustomerInfoType customer )
        {
            if ( customer?.mainInfo == null )
                return;

            var cc = customer.mainInfo;
            информацияОЗаказчике.ИНН = cc.inn;
            информацияОЗаказчике.КПП = cc.kpp;
        }
    }
}
