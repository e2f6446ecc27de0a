/*
 * Lookup over ОргПравоваяФорма elements; the base class supplies all behaviour from the given
 * delegate.
 */
using System;
using System.Collections.Generic;

namespace Costs.Domain.ReadonlyСправочники
{
	public class ОргПравоваяФормаСправочникLookupService : СправочникLookupServiceBase<ОргПравоваяФорма>
	{
		public ОргПравоваяФормаСправочникLookupService(Func<IEnumerable<ОргПравоваяФорма>> elements) : base(elements)
		{
		}
	}
}
