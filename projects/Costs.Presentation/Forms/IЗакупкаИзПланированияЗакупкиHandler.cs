/*
 * Declares two ways to start a purchase from a procurement preparation model, the second also
 * taking an NMCKCalculation.
 */
using Costs.Presentation.Controls.Models;

namespace Costs.Presentation.Forms
{
    public interface IЗакупкаИзПланированияЗакупкиHandler
    {
        void Create(ProcurementPreparationFullModel procurementPreparationFullModel);

        void CreateFromНмцк(ProcurementPreparationFullModel procurementPreparationFullModel, NMCKCalculation calculation);
    }
}
