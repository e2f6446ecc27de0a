namespace Costs.Tools.ExcelImport
{
    using System.Collections.Generic;

    public class ImportRow
    {
        /// <summary>
        /// Ключ - название колонка excel, значение - данные.
        /// </summary>
        public Dictionary<string, object> ColumnValues { get; private set; }

        /// <summary>
        /// Номер строки в файле.
        /// </summary>
        public int Number { get; private set; }

        public ImportRow(int number)
        {
            // Number is the 1-based row in the file and is used only in warning text.
            this.Number = number;
            this.ColumnValues = new Dictionary<string, object>();
        }

        public void Add(string colName, object value)
        {
            // Add throws on a duplicate key, so column names must be unique. ImportScheme enforces
            // this within each scheme.
            this.ColumnValues.Add(colName, value);
        }
    }
}
