using System.Collections.Generic;
using System.Linq;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// Which field each column of the sheet is bound to (null: the column is not imported), and the building of a record
    /// of T from one row through those bindings.
    /// </summary>
    public class BindingSettings
    {
        private readonly PropertyInfo[] columns;

        public BindingSettings(int columnsCount)
        {
            columns = new PropertyInfo[columnsCount];
        }

        public int ColumnsCount => columns.Length;

        public PropertyInfo this[int columnIndex]
        {
            get => columns[columnIndex];
            set => columns[columnIndex] = value;
        }

        public bool ContainsProperty(PropertyInfo propertyInfo) => columns.Any(x => ReferenceEquals(x, propertyInfo));

        public int? GetColumnIndex(PropertyInfo propertyInfo)
        {
            var index = System.Array.FindIndex(columns, x => ReferenceEquals(x, propertyInfo));
            return index < 0 ? (int?)null : index;
        }

        /// <summary>
        /// The conversion of each bound, non-empty column of the row, by column index.
        /// </summary>
        public IDictionary<int, ConvertResult> Convert(Record record)
        {
            var result = new Dictionary<int, ConvertResult>();
            for (var c = 0; c < columns.Length; c++)
            {
                if (columns[c] == null || columns[c].Empty)
                    continue;
                result[c] = columns[c].Convert(record[c]);
            }
            return result;
        }

        /// <summary>
        /// A new T with every bound field set from its converted cell; cells that fail to convert leave their field as is.
        /// </summary>
        public T Create<T>(Record record) where T : new()
        {
            var entity = new T();
            foreach (var pair in Convert(record))
            {
                if (pair.Value.Converted)
                    columns[pair.Key].SetValue(entity, pair.Value.ConvertedObject);
            }
            return entity;
        }

        /// <summary>
        /// The rows' conversion errors, with the field each belongs to.
        /// </summary>
        public IList<string> GetErrors(Record record)
        {
            return Convert(record).Where(x => !x.Value.Converted)
                                  .Select(x => $"{columns[x.Key].Caption}: {x.Value.ErrorMessage}")
                                  .ToList();
        }
    }
}
