/*
 * Purchase planning for decree checks: a nullable publication date and the planned specifications.
 */
using System;
using System.Collections.Generic;

namespace Costs.Models.Deps.Interfaces.DecreeValidation
{
    public interface IПланированиеЗакупкиДляПостановлений
    {
        DateTime? ДатаПубликации { get; }
        IEnumerable<IСпецификацияДляПостановлений> Спецификации { get; }
    }
}
