/*
 * Request for section 3 or 4 of the monthly report: customer, month start and the
 * ДоляРосТоваровРежим mode, which defaults to ФЗ223_12 if the caller doesn't set it.
 */
using System;

namespace Costs.ClientApi.Interfaces.ЕжемесячныйОтчетПо223ФЗ
{
    public class ЕжемесячныйОтчет223ФЗРаздел3Или4RequestParameters
    {
        public int ЗаказчикId { get; set; }
        public DateTime НачалоМесяца { get; set; }
        public ДоляРосТоваровРежим Режим223 { get; set; } = ДоляРосТоваровРежим.ФЗ223_12;
    }

    public enum ДоляРосТоваровРежим
    {
        ФЗ223_12,
        ФЗ223_6,
        ФЗ223_20
    }
}
