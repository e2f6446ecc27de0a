/*
 * Runnable presenter that returns a Закупка paired with its РезультатСозданияЗакупки. It asks its
 * owner for a default Заказчик through OnAskDefaultЗаказчик.
 */
using Costs.Domain;
using Costs.Domain.Закупки;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ЗакупкаList.ВыборППГдляСозданияЗакупки
{
	public interface IВыборППГДляСозданияЗакупкиPresenter : IRunable<(Закупка закупка, РезультатСозданияЗакупки РезультатсозданияЗакупки)>
	{
		event AskEventHandler<Заказчик> OnAskDefaultЗаказчик;
	}
}
