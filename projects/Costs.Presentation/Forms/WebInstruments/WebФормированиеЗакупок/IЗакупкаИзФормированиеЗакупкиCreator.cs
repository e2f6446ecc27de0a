/*
 * Creator contract that produces a Закупка together with a РезультатСозданияЗакупки outcome.
 * CreateЗакупку takes no arguments, and InitProvider is the only member here that supplies input
 * data.
 */
using Costs.Domain.Закупки;
using Costs.Presentation.Controls.Models;
using Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки;

namespace Costs.Presentation.Forms.WebInstruments.WebФормированиеЗакупок
{
	public interface IЗакупкаИзФормированиеЗакупкиCreator
	{
		(Закупка закупка, РезультатСозданияЗакупки результатСозданияЗакупки) CreateЗакупку();

		void InitProvider(ProcurementPreparationFullDto procurementPreparationFullModel, NMCKCalculation calculation);
	}
}
