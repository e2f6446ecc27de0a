/*
 * Looks up ТиповойКонтракт entries by one ОКПД or КТРУ code, through an existence check and the
 * matching items.
 */
using System.Collections.Generic;
using Costs.Domain.Справочники;

namespace Costs.Domain.ReadonlyСправочники {
	public interface IТиповойКонтрактAggregator {
		bool ContractExists(string окпдИлиКтру);
		IEnumerable<ТиповойКонтракт> FindItems(string окпдИлиКтру);
	}
}
