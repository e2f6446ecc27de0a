/*
 * Directory of contract-execution document types, with lookup and hierarchy behaviour taken wholly
 * from the base service.
 */
using System;
using System.Collections.Generic;

namespace Costs.Domain.ReadonlyСправочники
{
    public class ТипДокументаИсполненияКонтрактаService : СправочникLookupServiceBase<ТипДокументаИсполненияКонтракта>
    {
        public ТипДокументаИсполненияКонтрактаService(Func<IEnumerable<ТипДокументаИсполненияКонтракта>> elements) : base(elements)
        {

        }
    }
}
