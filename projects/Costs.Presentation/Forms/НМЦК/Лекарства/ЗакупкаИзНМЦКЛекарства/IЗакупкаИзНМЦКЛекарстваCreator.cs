/*
 * Counterpart of IЗакупкаИзНМЦКCreator. Its InitProvider takes an NmckDrugsStoreModel, and
 * CreateЗакупку returns a Закупка with a РезультатСозданияЗакупки.
 */
using Costs.ClientApi.Interfaces.WebViews.NmckDrugs;
using Costs.Domain.Закупки;

namespace Costs.Presentation.Forms.НМЦК.Лекарства.ЗакупкаИзНМЦКЛекарства
{
	public interface IЗакупкаИзНМЦКЛекарстваCreator
	{
		(Закупка закупка, ЗакупкаList.ВыборППГдляСозданияЗакупки.РезультатСозданияЗакупки результат) CreateЗакупку();
		void InitProvider(NmckDrugsStoreModel nmckStoreModel);
	}
}
