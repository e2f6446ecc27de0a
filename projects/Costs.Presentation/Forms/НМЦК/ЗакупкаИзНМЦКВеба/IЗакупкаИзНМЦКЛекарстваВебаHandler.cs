/*
 * Single-method handler that takes an NmckDrugsStoreModel from the ClientApi web-view layer.
 */
using Costs.ClientApi.Interfaces.WebViews.NmckDrugs;

namespace Costs.Presentation.Forms.НМЦК.ЗакупкаИзНМЦКВеба
{
	public interface IЗакупкаИзНМЦКЛекарстваВебаHandler
	{
		void CreateНМЦКЛекарства(NmckDrugsStoreModel nmckDrugsStoreModel);
	}
}
