/*
 * Single entry that passes a ПланГрафикЗакупок and export metadata to ОтправитьВЕис.
 */
using Costs.Domain.ПГ20;

namespace Costs.Presentation.ПланГрафикЗакупокExport
{
    public interface IПланГрафикЗакупокExportController
    {
        void ОтправитьВЕис(ПланГрафикЗакупок tenderPlan, ПланГрафикЗакупокExportMetadata metadata);
    }
}
