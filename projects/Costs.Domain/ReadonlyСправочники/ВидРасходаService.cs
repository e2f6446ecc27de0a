/*
 * Lookup over ВидРасхода elements; the base class supplies all behaviour from the given delegate.
 */
namespace Costs.Domain.ReadonlyСправочники
{
	using System;
	using System.Collections.Generic;

	public class ВидРасходаService : СправочникLookupServiceBase<ВидРасхода>
	{
		public ВидРасходаService(Func<IEnumerable<ВидРасхода>> elements) : base(elements)
		{
		}
	}
}
