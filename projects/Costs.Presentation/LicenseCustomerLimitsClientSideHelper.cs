using System.Collections.Generic;
using System.Linq;
using Costs.Domain;
using Costs.Licensing;

namespace Costs.Presentation
{
    /// <summary>
    /// What the client lets the user do with customers under a licence that limits them to a list of INN/KPP pairs:
    /// without that limit (or without a licence) nothing is restricted; a list of one pair means a single customer.
    /// </summary>
    public static class LicenseCustomerLimitsClientSideHelper
    {
        public static LimitCustomersModeEnum GetLimitCustomersMode(License license)
        {
            if (license == null || !license.ОграничениеПоСпискуРазрешенныхЗаказчиковEnabled
                || license.СписокРазрешенныхЗаказчиков == null)
            {
                return LimitCustomersModeEnum.Old;
            }
            return license.СписокРазрешенныхЗаказчиков.Count <= 1
                ? LimitCustomersModeEnum.SingleCustomer
                : LimitCustomersModeEnum.MultipleCustomers;
        }

        public static bool IsЗаказчикРазрешенный(Заказчик заказчик, License license)
        {
            if (GetLimitCustomersMode(license) == LimitCustomersModeEnum.Old)
            {
                return true;
            }
            return заказчик != null && license.СписокРазрешенныхЗаказчиков.ContainsInnKppPair(заказчик.ИНН, заказчик.КПП);
        }

        /// <summary>
        /// A customer may be added while some allowed pair has no customer yet.
        /// </summary>
        public static bool IsAddButtonVisibleВЗаказчиках(License license, IEnumerable<Заказчик> existsЗаказчики)
        {
            if (GetLimitCustomersMode(license) == LimitCustomersModeEnum.Old)
            {
                return true;
            }
            var exists = (existsЗаказчики ?? Enumerable.Empty<Заказчик>()).ToList();
            return license.СписокРазрешенныхЗаказчиков.Any(pair => !exists.Any(x => x.ИНН == pair.Inn && x.КПП == pair.Kpp));
        }

        /// <summary>
        /// Under a single-customer licence the customer's INN/KPP are the licence's and are not edited.
        /// </summary>
        public static bool ЗаказчикEditorInnKppEditEnabled(License license, IEnumerable<Заказчик> existsЗаказчики)
        {
            return GetLimitCustomersMode(license) != LimitCustomersModeEnum.SingleCustomer;
        }
    }
}
