/*
 * Edits a non-null pair and returns a bool result.
 */
using JetBrains.Annotations;
using Costs.Domain.ПГ20;

namespace Costs.Presentation.ПланГрафикЗакупокExport
{
    public interface IПозицияПланаГрафикаЗакупокPairEditor
    {
        bool Edit([NotNull] ПозицияПланаГрафикаЗакупокPair pair);
    }
}
