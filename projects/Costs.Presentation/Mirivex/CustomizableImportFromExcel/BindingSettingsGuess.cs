/*
 * Guesses which property each spreadsheet column should be bound to by filling one BindingSettings
 * in three passes. Header cells are matched to properties by name relevance, Rules then proposes
 * properties from the data rows, and the prevailing cell value type of each column is the last
 * fallback. Each later pass touches only columns that are still null and offers only properties
 * not yet bound, so the order of the passes sets their priority. The same BindingSettings is read
 * and written by every pass, so each pass sees what the earlier ones assigned.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using JetBrains.Annotations;
using Costs.Tools;
using Costs.Tools.CustomizableImportFromExcel;
using Mirivex.Clr;

namespace Mirivex.CustomizableImportFromExcel
{
    public class BindingSettingsGuess
    {
        /// <summary>
        /// Never null after construction, because the constructor substitutes default rules.
        /// </summary>
        [NotNull]
        public IBindingSettingsGuessRules Rules { get; private set; }

        public BindingSettingsGuess(IBindingSettingsGuessRules rules)
        {
            Rules = rules ?? new BindingSettingsGuessRules();            
        }

        public void Guess(RangeData data, PropertyInfoList infoList, BindingSettings bindingSettings)
        {            
            // With no records the settings are left exactly as passed in.
            if (data.RecordsCount == 0)
                return;                        

            // The header row is picked by Rules, and its cell text is the only input to the name
            // matching.
            var firstRecord = Rules.GuessHeader(data, infoList); //взять имена колонок   
            InitByNames(firstRecord, infoList, bindingSettings);

            BindByDataRows(data, infoList, bindingSettings);

            BindByDataTypes(data, infoList, bindingSettings);

            // Entries flagged Empty are cleared last, so a column can end unbound even after a
            // pass assigned it.
            for (var c = 0; c < bindingSettings.ColumnsCount; c++)
            {
                if (bindingSettings[c] != null && bindingSettings[c].Empty)
                    bindingSettings[c] = null;
            }
        }

        
        private void BindByDataRows(RangeData data, PropertyInfoList infoList, BindingSettings bindingSettings)
        {
            var bindingsByDataRows = new PropertyInfo[bindingSettings.ColumnsCount];
            for (var columnIndex = 0; columnIndex < bindingSettings.ColumnsCount; columnIndex++)
            {
                // This also excludes properties proposed for earlier columns in this pass, even
                // where that earlier column was already bound by name and the proposal is later
                // dropped.
                var unboundProperties =
                    infoList.Where(x => !bindingSettings.ContainsProperty(x) && !bindingsByDataRows.Any(y => ReferenceEquals(y, x))).ToList();

                var propertyInfo = Rules.GuessHeaderByDataRows(columnIndex, data, unboundProperties);
                bindingsByDataRows[columnIndex] = propertyInfo;
            }

            // Only columns still null are filled, so name matches win over data-row guesses.
            for (int c = 0; c < bindingSettings.ColumnsCount; c++)
            {
                if (bindingSettings[c] == null && bindingsByDataRows[c] != null)
                    bindingSettings[c] = bindingsByDataRows[c];
            }
        }

        /// <summary>
        /// Finds the dominant value type of each column's cells and binds still-unbound columns to
        /// the first unbound property of a matching DataType.
        /// </summary>
        private void BindByDataTypes(RangeData data, PropertyInfoList infoList, BindingSettings bindingSettings)
        {
            var columnDataTypes = new Type[bindingSettings.ColumnsCount];
            for (var columnIndex = 0; columnIndex < bindingSettings.ColumnsCount; columnIndex++)
            {
                var typesCount = new Dictionary<Type, int>();
                var emptyCells = 0;                
                foreach (var record in data)
                {
                    var cell = record[columnIndex];
                    var type = GetCellType(cell);

                    if (type == null)
                    {
                        emptyCells++;
                        continue;
                    }                    

                    // A whitespace string counts as empty and is still tallied as a string.
                    if (type == typeof(string) && string.IsNullOrWhiteSpace(cell as string))
                        emptyCells++;

                    if (!typesCount.ContainsKey(type))
                        typesCount.Add(type, 0);

                    typesCount[type]++;
                }

                // A column is skipped when it has no typed cell or when all records but one are
                // empty; for example, 10 records with 9 empty give no type.
                if (typesCount.Count != 0 && emptyCells != data.Count() - 1)
                {
                    var mostCommonType = typesCount.OrderByDescending(x => x.Value).First();
                    // The leading type must occur at least twice, so a single typed cell decides
                    // nothing.
                    if (mostCommonType.Value > 1)
                        columnDataTypes[columnIndex] = mostCommonType.Key;
                }
            }

            for (var columnIndex = 0; columnIndex < bindingSettings.ColumnsCount; columnIndex++)
            {
                // Recomputed for every column, so a property given to an earlier column is not
                // offered again.
                var unboundProperties = infoList.Where(x => !bindingSettings.ContainsProperty(x)).ToList();
                
                if (bindingSettings[columnIndex] == null && columnDataTypes[columnIndex] != null)
                {
                    var dataType = columnDataTypes[columnIndex];
                    // FirstOrDefault can yield null, which leaves the column unbound.
                    if (dataType == typeof(string))
                        bindingSettings[columnIndex] = unboundProperties.FirstOrDefault(x => x.DataType == DataType.String);

                    if (dataType == typeof(int))
                        bindingSettings[columnIndex] = unboundProperties.FirstOrDefault(x => x.DataType == DataType.Integer);

                    if (dataType == typeof(long))
                        bindingSettings[columnIndex] = unboundProperties.FirstOrDefault(x => x.DataType == DataType.Long);

                    if (dataType == typeof(DateTime))
                        bindingSettings[columnIndex] = unboundProperties.FirstOrDefault(x => x.DataType == DataType.DateTime);

                    // A fractional column may bind to an Integer property as well as a Decimal
                    // one.
                    if (dataType == typeof(double))
                        bindingSettings[columnIndex] = unboundProperties.FirstOrDefault(x => x.DataType == DataType.Decimal || x.DataType == DataType.Integer);
                }
            }
        }


        /// <summary>
        /// Classifies a cell as DateTime, int, double or string; null and any other boxed type give
        /// null, which callers count as empty.
        /// </summary>
        private static Type GetCellType(object cellValue)
        {
            if (cellValue == null)
                return null;

            var str = cellValue as string;
            if (str != null)
            {
                DateTime parsedDateTime;
                // Dates are tried first, with the current culture.
                if (DateTime.TryParse(str, out parsedDateTime))
                    return typeof(DateTime);

                int parsedInt;
                //для целочисленного аллов заполнить разделитель
                if (int.TryParse(str, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out parsedInt))
                    return typeof(int);

                double parsedDouble;
                // Commas become dots, so "12,5" parses as double 12.5.
                str = str.Replace(",", ".");
                if (double.TryParse(str, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out parsedDouble))
                    return typeof(double);

                return typeof(string);
            }

            if (cellValue is int)
            {
                var val = (int) cellValue;
                return typeof(int);
            }
            if (cellValue is double)
            {
                var val = (double)cellValue;
                return typeof(double);
            }
            if (cellValue is DateTime)
            {
                var val = (DateTime) cellValue;
                return typeof(DateTime);
            }
            
            return null;
        }
        
        /// <summary>
        /// Binds columns to properties by header text relevance and returns how many were bound;
        /// Guess ignores the count.
        /// </summary>
        private int InitByNames(Record firstRecord, PropertyInfoList infoList, BindingSettings bindingSettings)
        {
            // Pairs with relevance 0 or less are dropped, so such columns stay unbound.
            var alreadyBinded = ПримитивныйПоискМаксимальногоВзвешенногоДвудольногоГрафа.Найти(
                Enumerable.Range(0, bindingSettings.ColumnsCount).Select(x => new {ColumnIndex = x, НазваниеКолонки = firstRecord[x].ObjectToString()}).ToList(),
                infoList.ToList(),
                (column, propertyInfo) => propertyInfo.GetRelevanceByHeaderRowsRules(column.НазваниеКолонки))
                .Where(x => x.Вес > 0)
                .ToList();

            var bindedCount = 0;
            foreach (var col in alreadyBinded)
            {
                bindingSettings[col.Вершина1.ColumnIndex] = col.Вершина2;
                bindedCount++;
            }
            return bindedCount;
        }
    }
}
