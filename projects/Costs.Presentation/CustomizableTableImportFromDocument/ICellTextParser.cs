/*
 * Declares a cell text parser that returns a CellTextParseResult and has a settable Func<string,
 * string> hook that rewrites cell text before parsing.
 */
using System;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal interface ICellTextParser
    {
        Func<string, string> UpdateCellTextBeforeParseFunc { get; set; }
        CellTextParseResult Parse(string cellText);
    }
}
