using System.Collections.Generic;
using Costs.ClientApi.ExternalServices.Interfaces;
using Costs.ClientApi.Interfaces;
using Costs.Domain.Interfaces;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.ClientApi.ExternalServices.Services
{
	/// <summary>
	/// Adds search by prepared arguments to the base search service.
	/// </summary>
	public interface IКТРУExternalService : IПоискКТРУService
	{
		/// <summary>
		/// Поиск КТРУ по заданным параметрам поиска.
		/// </summary>
		IList<КТРУ> Search(ПоискКТРУArgs args);
	}
}
