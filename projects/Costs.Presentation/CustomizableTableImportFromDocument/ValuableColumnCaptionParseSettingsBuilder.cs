/*
 * Collects column settings through chained Add calls and checks each one with an optional
 * validator; a missing validator accepts everything.
 */
namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    using System;
    using System.Linq;
    using System.Collections.Generic;

    internal class ValuableColumnCaptionParseSettingsBuilder
    {
        /// <summary>
        /// Each read copies the list into a new array.
        /// </summary>
        public ValuableColumnCaptionParseSettings[] ValuableColumnCaptionParseSettingsCollection => _columnCaptionParseSettingsList.ToArray();

        private List<ValuableColumnCaptionParseSettings> _columnCaptionParseSettingsList = new List<ValuableColumnCaptionParseSettings>();
        private Func<ValuableColumnCaptionParseSettings, bool> _isValidFunc;

        public ValuableColumnCaptionParseSettingsBuilder(Func<ValuableColumnCaptionParseSettings, bool> isValidFunc = null)
        {
            _isValidFunc = isValidFunc;
        }

        public ValuableColumnCaptionParseSettingsBuilder Add(string caption, ТипЯчейки типЯчейки, ICellTextParser cellTextParser = null)
        {
            // A null parser becomes the text-taking default inside the settings constructor.
            var columnCaptionParseSettings = new ValuableColumnCaptionParseSettings(caption, типЯчейки, cellTextParser);
            _columnCaptionParseSettingsList.Add(columnCaptionParseSettings);

            // The entry is appended before this check, so after an exception the builder's list
            // still contains the rejected settings.
            if (!(_isValidFunc?.Invoke(columnCaptionParseSettings)??true))
            {
                throw new Exception($"{nameof(ValuableColumnCaptionParseSettings)} is not valid!");
            }

            return this;
        }
    }
}
