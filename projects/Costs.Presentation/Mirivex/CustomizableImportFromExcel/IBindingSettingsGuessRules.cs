using Costs.Tools.CustomizableImportFromExcel;

namespace Mirivex.CustomizableImportFromExcel
{
    /// <summary>
    /// Heuristics for automatically binding spreadsheet columns to properties.
    /// </summary>
    public interface IBindingSettingsGuessRules
    {
        Record GuessHeader(RangeData data, PropertyInfoList infoList);
        /// <summary>
        /// Guesses a column's property from its data values when the header does not match.
        /// </summary>
        PropertyInfo GuessHeaderByDataRows(int columnIndex, RangeData data, System.Collections.Generic.IList<PropertyInfo> propInfoes);
        /// <summary>
        /// Вернуть true, если запись похожа на строку данных
        /// </summary>
        bool GuessDataRow(Record record);

        /// <summary>
        /// Проинициализировать эвристикой в случае, если совпадение ни для одного свойства не найдено.
        /// </summary>
        void InitOnNoMatch(RangeData data, PropertyInfoList infoList, BindingSettings bindingSettings);
    }
}
