/*
 * Compares the customers stored in the database with the allow-list carried by the license. A
 * customer is forbidden when its ИНН/КПП pair is missing from СписокРазрешенныхЗаказчиков.
 * HasЗапрещенныеЗаказчики reports whether any forbidden customer exists, while AllowRun fails only
 * when one exists and the license's blocking date has already passed. Guard calls AllowRun first
 * and HasЗапрещенныеЗаказчики second to choose between a hard block and a warning.
 */
using Costs.Domain;
using Costs.Licensing;
using System;
using System.Collections.Generic;

namespace Costs.Server.Licensing
{
    public class LicenseLimitCustomersHelper
    {
        private IList<Заказчик> заказчики;
        private License license;

        public LicenseLimitCustomersHelper(IList<Заказчик> заказчики, License license)
        {
            this.заказчики = заказчики;
            this.license = license;
        }

        public bool AllowRun()
        {
            // The blocking date is compared with DateTime.UtcNow: with forbidden customers and a
            // date of yesterday this returns false, with tomorrow it returns true.
            if (license.ОграничениеПоСпискуРазрешенныхЗаказчиковEnabled &&
                GetЗапрещенныеЗаказчики().Count > 0 &&
                license.ДатаБлокировкиВСлучаеНарушенияОграниченияПоРазрешеннымЗаказчикам < DateTime.UtcNow)
            {
                return false;
            }

            return true;
        }

        public bool HasЗапрещенныеЗаказчики()
        {
            if (license.ОграничениеПоСпискуРазрешенныхЗаказчиковEnabled && GetЗапрещенныеЗаказчики().Count > 0)
            {
                return true;
            }

            return false;
        }

        private List<InnKppPair> GetЗапрещенныеЗаказчики()
        {
            // No customers means nothing is forbidden.
            if (заказчики == null || заказчики.Count == 0)
            {
                return new List<InnKppPair>();
            }

            var innKppList = new List<InnKppPair>();

            foreach (var зк in заказчики)
            {
                var allowedCustomers = license?.СписокРазрешенныхЗаказчиков;
                // A license without an allow-list yields an empty result, so nothing counts as
                // forbidden even when the limit is enabled.
                if (allowedCustomers == null)
                {
                    return new List<InnKppPair>();
                }

                // Duplicate customers in the list add duplicate pairs, which only raises the
                // count.
                if (!allowedCustomers.ContainsInnKppPair(зк.ИНН, зк.КПП))
                {
                    innKppList.Add(new InnKppPair {Inn = зк.ИНН, Kpp = зк.КПП});
                }
            }

            return innKppList;
        }
    }
}
