/*
 * Country directory that inherits all lazy loading and lookup from the base service.
 */
using System;
using System.Collections.Generic;

namespace Costs.Domain.ReadonlyСправочники
{
    public class СтраныService : СправочникLookupServiceBase<Страна>
    {
        public СтраныService(Func<IEnumerable<Страна>> elementsProvider) : base(elementsProvider)
        {
            
        }
    }
}
