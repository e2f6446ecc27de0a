/*
 * Exposes unit-of-measure tree elements as a lookup service; the constructor only forwards the
 * element-supplying delegate to СправочникLookupServiceBase, which holds all the behaviour.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Presentation.НсиServices
{
	public class DrugOkeiНсиService : СправочникLookupServiceBase<ЕдиницаИзмеренияTreeElementBase>
	{
		public DrugOkeiНсиService(Func<IEnumerable<ЕдиницаИзмеренияTreeElementBase>> elements) : base(elements)
		{
		}
	}
}
