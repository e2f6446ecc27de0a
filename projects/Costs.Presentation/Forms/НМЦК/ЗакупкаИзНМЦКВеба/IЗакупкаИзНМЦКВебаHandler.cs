/*
 * Single-method handler that takes an NmckStoreModel to create an НМЦКАнализРынка calculation.
 */
using Costs.Presentation.Controls.Models;

namespace Costs.Presentation.Forms.НМЦК.ЗакупкаИзНМЦКВеба
{
	public interface IЗакупкаИзНМЦКВебаHandler
	{
		void CreateНМЦКАнализРынка(NmckStoreModel nmckStoreModel);
	}
}
