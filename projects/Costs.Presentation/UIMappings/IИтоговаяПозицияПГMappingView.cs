/*
 * Binds ИКЗ, НомерОсобойППГ, an int Номер, and ПланОплатыОсобойППГ entries held in an ISet, which
 * holds no two equal elements.
 */
using System.Collections.Generic;
using Costs.Domain.ПГ;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IИтоговаяПозицияПГMappingView
    {
        IDataSource<ISet<ПланОплатыОсобойППГ>> ПланОплатыОсобойППГ { get; }
        IDataSource<string> ИКЗ { get; }
        IDataSource<string> НомерОсобойППГ { get; }
        IDataSource<int> Номер { get; }
    }
}
