/*
 * Builds a purchase from a med-device НМЦК calculation. InitProvider takes the store model, and
 * CreateЗакупку returns the new Закупка together with a РезультатСозданияЗакупки describing the
 * outcome.
 */
using Costs.Domain.Закупки;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using Costs.Presentation.Controls.Models;
using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия.ЗакупкаИзНМЦКМед
{
    public interface IЗакупкаИзНМЦКМедCreator
    {
        (Закупка, РезультатСозданияЗакупки) CreateЗакупку();
        void InitProvider(NmckMedStoreModel nmckMedStoreModel);
    }
}
