/*
 * Contract that pairs InitProvider, which takes an NmckStoreModel, with CreateЗакупку, which
 * returns a Закупка together with a РезультатСозданияЗакупки value.
 */
using Costs.Domain.Закупки;
using Costs.Presentation.Controls.Models;

namespace Costs.Presentation.Forms.НМЦК.АнализРынка.ЗакупкаИзНМЦК
{
	public interface IЗакупкаИзНМЦКCreator
	{
		(Закупка закупка, ЗакупкаList.ВыборППГдляСозданияЗакупки.РезультатСозданияЗакупки результат) CreateЗакупку();
		void InitProvider(NmckStoreModel nmckStoreModel);
	}
}
