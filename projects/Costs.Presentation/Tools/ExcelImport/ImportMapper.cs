/*
 * Maps each import property name to an Excel column index. The dictionary is filled once from the
 * scheme's names, and SetColumn changes only the indexes of those entries.
 */
namespace Costs.Tools.ExcelImport
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Стобец на импорт.
    /// </summary>
    public class ImportMapperColumn
    {
        public ImportMapperColumn()
        {
            // -1 marks a column whose index has not been set.
            this.Index = -1;
        }

        public override string ToString()
        {
            return string.Format("{0} {1}", this.Name, this.Index);
        }

        public string Name { get; set; }

        public int Index { get; set; }
    }

    public class ImportMapper
    {
        /// <summary>
        /// Стобцы на импорт.
        /// </summary>
        public IList<ImportMapperColumn> ExcelColumns
        {
            get
            {
                // Builds a new list on every read, but it holds the same column objects, so index
                // changes show through.
                return this.excelColumnDict.Values.ToList();
            }
        }

        private readonly Dictionary<string, ImportMapperColumn> excelColumnDict = new Dictionary<string, ImportMapperColumn>();

        private readonly IList<string> propertyNames;

        public ImportMapper(IList<string> propertyNames)
        {
            this.propertyNames = propertyNames;
            this.InitDictionary();
        }

        public void SetColumn(string name, int value)
        {
            // A name not passed to the constructor throws KeyNotFoundException.
            this.excelColumnDict[name].Index = value;
        }

        private void InitDictionary()
        {
            foreach (var prop in this.propertyNames)
            {
                // Dictionary.Add throws ArgumentException if a name repeats.
                this.excelColumnDict.Add(prop, new ImportMapperColumn { Name = prop });
            }
        }
    }

    /// <summary>
    /// Исключение конвертации свойства.
    /// </summary>
    public class ImportPropertyConvertException : System.ApplicationException
    {
        /// <summary>
        /// Thrown by property conversion; EntityLoader catches it and turns it into a row warning.
        /// </summary>
        public ImportPropertyConvertException(string message)
            : base(message)
        {
        }
    }
}
