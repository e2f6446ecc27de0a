/*
 * Two entry points from a ProcurementPreparationFullModel. Create uses the model alone, while
 * CreateFromНмцк also takes an NMCKCalculation. Neither returns a value.
 */
using Costs.Presentation.Controls.Models;
using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;

namespace Costs.Presentation.Forms
{
    public interface IЗакупкаИзФормированиеЗакупкиHandler
    {
        void Create(ProcurementPreparationFullModel procurementPreparationFullModel);

        void CreateFromНмцк(ProcurementPreparationFullModel procurementPreparationFullModel,
            NMCKCalculation calculation);
    }
}
