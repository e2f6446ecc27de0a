/*
 * Runs a dialog for one calculation row and returns the chosen ПредельнаяЦенаДляНМЦК.
 */
using Costs.Domain.РасчетНМЦК.Лекарства;

namespace Costs.Presentation.Forms.НМЦК.Лекарства
{
	public interface IПоискПредельныхЦенЛекарствPresenter
	{
		ПредельнаяЦенаДляНМЦК RunDialog(СтрокаРасчетаНМЦКДляЛекарств selectedRow);
	}
}
