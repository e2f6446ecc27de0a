/*
 * Records only the date of a customer's decision, as a non-nullable DateTime.
 */
using System;

namespace Costs.Domain.Изменения
{
    public class ПоРешениюЗаказчика
    {
        public DateTime ДатаРешения { get; set; }
    }
}
