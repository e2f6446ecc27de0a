/*
 * Single-method handler that takes an NmckMedStoreModel, matching the other web handlers.
 */
using Costs.Presentation.Controls.Models;

namespace Costs.Presentation.Forms.НМЦК.ЗакупкаИзНМЦКВеба
{
	public interface IЗакупкаИзНМЦКМедВебаHandler
	{
		void CreateНМЦКМед(NmckMedStoreModel nmckMedStoreModel);
	}
}
