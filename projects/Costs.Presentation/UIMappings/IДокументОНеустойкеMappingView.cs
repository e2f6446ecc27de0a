/*
 * Binds a document's name and number as strings and a non-nullable DocumentDate, so the date
 * source always carries a DateTime value.
 */
using System;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IДокументОНеустойкеMappingView
    {
        IDataSource<string> DocumentName { get; }
        IDataSource<string> DocumentNum { get; }
        IDataSource<DateTime> DocumentDate { get; }
    }
}
