/*
 * A plan position that exposes only its specifications to decree checks.
 */
using System.Collections.Generic;

namespace Costs.Models.Deps.Interfaces.DecreeValidation
{
    public interface IПозицияПгДляПостановлений
    {
        IEnumerable<IСпецификацияДляПостановлений> Спецификации { get; }
    }
}
