/*
 * InitProvider takes a preparation model and an NMCKCalculation. CreateЗакупку returns a tuple of
 * a Закупка and its РезультатСозданияЗакупки.
 */
using Costs.Domain.Закупки;
using Costs.Presentation.Controls.Models;
using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;

namespace Costs.Presentation.Forms
{
    public interface IЗакупкаИзФормированиеЗакупкиCreator
    {
        (Закупка, РезультатСозданияЗакупки) CreateЗакупку();

        void InitProvider(ProcurementPreparationFullModel procurementPreparationFullModel,
            NMCKCalculation calculation);
    }
}
