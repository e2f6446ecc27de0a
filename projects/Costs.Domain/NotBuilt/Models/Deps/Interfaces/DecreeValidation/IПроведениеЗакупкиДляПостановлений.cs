/*
 * How a purchase was run: its bids, fetched through a method, and a nullable date.
 */
using System;
using System.Collections.Generic;

namespace Costs.Models.Deps.Interfaces.DecreeValidation
{
    public interface IПроведениеЗакупкиДляПостановлений
    {
        IEnumerable<IЗаявкаДляПостановлений> GetЗаявки();
        DateTime? ДатаПроведения { get; }
    }
}
