/*
 * Holds what parsing one table produced: row results made of cell results, plus readable log
 * lines. Each cell result links a value and an optional error to the settings entry it was parsed
 * for. TableColumnParseResult regroups such results by that entry.
 */
namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    using System;
    using System.Collections.Generic;

    internal class TableParseResult
    {
        public TableParseResult(ITable table)
        {
            this.Table = table;
        }

        public ITable Table { get; }
        public List<TableRowParseResult> TableRowParseResultList { get; } = new List<TableRowParseResult>();
        public List<string> LogList { get; } = new List<string>();

        public void AddLog(string info)
        {
            // The table number shown is IndexInDocument plus one, while row and column in the
            // overload below stay zero-based: index 0, row 3, cell 2 gives the prefix [таблица-1,
            // строка-3, столбец-2].
            this.LogList.Add($"[таблица-{this.Table.IndexInDocument + 1}]: {info}");
        }

        public void AddLog(int rowIndex, int cellIndex, string info)
        {
            this.LogList.Add($"[таблица-{this.Table.IndexInDocument + 1}, строка-{rowIndex}, столбец-{cellIndex}]: {info}");
        }
    }

    internal class TableRowParseResult
    {
        public List<TableCellParseResult> TableCellParseResultList { get; } = new List<TableCellParseResult>();
    }

    internal class TableCellParseResult
    {
        public TableCellParseResult(ValuableColumnCaptionParseSettings valuableColumnCaptionParseSettings, string value, string error)
        {
            this.ValuableColumnCaptionParseSettings = valuableColumnCaptionParseSettings;
            this.Value = value;
            this.Error = error;
        }

        public ValuableColumnCaptionParseSettings ValuableColumnCaptionParseSettings { get; }
        /// <summary>
        /// Assigning Value directly keeps any Error, so IsErrorValue stays true; SetValue below
        /// replaces the value and clears the error.
        /// </summary>
        public string Value { get; set; }
        public string Error { get; private set; }
        public bool IsErrorValue => !string.IsNullOrEmpty(this.Error);
        public bool IsEmptyValue => string.IsNullOrEmpty(this.Value);

        public void SetValue(string value)
        {
            this.Value = value;
            this.Error = null;
        }

        public override string ToString()
        {
            // Settings are shown by their caption, giving caption|value; a null settings entry
            // leaves just |value.
            return this.ValuableColumnCaptionParseSettings?.ToString() + "|" + this.Value;
        }
    }

    internal class TableColumnParseResult
    {
        public ValuableColumnCaptionParseSettings ValuableColumnCaptionParseSettings { get; private set; }
        public List<TableCellParseResult> ColumnTableCellParseResultList { get; } = new List<TableCellParseResult>();

        public void AddTableCellParseResult(TableCellParseResult tableCellParseResult)
        {
            // The first result added fixes the column's settings; any later result must reference
            // that same instance, compared by reference, or an exception is thrown before it is
            // added.
            if (this.ColumnTableCellParseResultList.Count == 0)
            {
                this.ValuableColumnCaptionParseSettings = tableCellParseResult.ValuableColumnCaptionParseSettings;
            }

            if (tableCellParseResult.ValuableColumnCaptionParseSettings != this.ValuableColumnCaptionParseSettings)
            {
                throw new Exception("TableCellParseResult имеет другой тип ValuableColumnCaptionParseSettings");
            }

            this.ColumnTableCellParseResultList.Add(tableCellParseResult);
        }
    }
}
