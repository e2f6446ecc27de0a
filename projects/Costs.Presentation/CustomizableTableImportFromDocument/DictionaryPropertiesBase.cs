/*
 * Stores imported row values as a string map keyed by column caption. The map is filled from parse
 * results, and derived classes read and update it through GetValue and SetValue.
 */
using System.Collections.Generic;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    internal class DictionaryPropertiesBase
    {
        protected Dictionary<string, string> PropertyDictionary { get; private set; } = new Dictionary<string, string>();

        protected DictionaryPropertiesBase()
        {

        }

        /// <summary>
        /// Each result adds its setting's caption with its cell value. Captions must be distinct,
        /// because Dictionary.Add throws on a repeated key.
        /// </summary>
        protected DictionaryPropertiesBase(TableCellParseResult[] tableCellParseResults)
        {
            foreach (var tableCellParseResult in tableCellParseResults)
            {
                PropertyDictionary.Add(tableCellParseResult.ValuableColumnCaptionParseSettings.Caption, tableCellParseResult.Value);
            }
        }

        /// <summary>
        /// A missing name gives string.Empty rather than an exception.
        /// </summary>
        public string GetValue(string propertyName)
        {
            if (PropertyDictionary.ContainsKey(propertyName))
            {
                return PropertyDictionary[propertyName];
            }

            return string.Empty;
        }

        protected void SetValue(string propertyName, string value)
        {
            if (!PropertyDictionary.ContainsKey(propertyName))
            {
                PropertyDictionary.Add(propertyName, value);
            }

            PropertyDictionary[propertyName] = value;
        }
    }
}
