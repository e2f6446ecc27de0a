/*
 * Wraps the same unit-of-measure element type in SearchableСправочникServiceBase; the constructor
 * only forwards the data-providing delegate, so all searching and lookup behaviour is inherited.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.ReadonlyСправочники;

namespace Costs.Presentation.НсиServices
{
	public class DrugOkeiНсиWarehouseService : SearchableСправочникServiceBase<ЕдиницаИзмеренияTreeElementBase>
	{
		public DrugOkeiНсиWarehouseService(Func<IEnumerable<ЕдиницаИзмеренияTreeElementBase>> dataProvider) : base(dataProvider)
		{ }
	}
}
