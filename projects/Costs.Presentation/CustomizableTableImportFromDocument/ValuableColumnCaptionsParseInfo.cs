/*
 * Indexes the settings by source column for TableParser: which cell indexes to parse and, for each
 * cell, which settings apply in line order.
 */
namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    using System.Collections.Generic;
    using System.Linq;

    class ValuableColumnCaptionsParseInfo
    {
        public IReadOnlyList<int> ValuableCellIndexes { get; }

        private ValuableColumnCaptionParseSettings[] _valuableColumnCaptionParseSettingsCollection;

        public ValuableColumnCaptionsParseInfo(ValuableColumnCaptionParseSettings[] valuableColumnCaptionParseSettingsCollection)
        {
            _valuableColumnCaptionParseSettingsCollection = valuableColumnCaptionParseSettingsCollection;
            // Holds the distinct column indexes, including -1 when some settings are unplaced.
            ValuableCellIndexes = valuableColumnCaptionParseSettingsCollection.Select(c => c.ColumnIndex).Distinct().ToList();
        }

        public ValuableColumnCaptionParseSettings[] GetValuableColumnCaptionParseSettings(int cellIndex)
        {
            // The IndexInsideColumn order decides which cell line each entry receives; OrderBy is
            // stable, so ties keep input order.
            return _valuableColumnCaptionParseSettingsCollection
                .Where(c => c.ColumnIndex == cellIndex).OrderBy(c => c.IndexInsideColumn)
                .ToArray();
        }
    }
}
