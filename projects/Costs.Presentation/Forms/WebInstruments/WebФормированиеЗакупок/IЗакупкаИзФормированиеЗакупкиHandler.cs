/*
 * Handler contract with two entry points. Create works from preparation data alone, and
 * CreateFromНмцк also takes an NMCKCalculation.
 */
using Costs.Domain.Закупки;
using Costs.Presentation.Controls.Models;

namespace Costs.Presentation.Forms.WebInstruments.WebФормированиеЗакупок
{
	public interface IЗакупкаИзФормированиеЗакупкиHandler
	{
		void Create(ProcurementPreparationFullDto procurementPreparationFullModel);
		void CreateFromНмцк(ProcurementPreparationFullDto procurementPreparationFullModel, NMCKCalculation calculation);
	}
}
