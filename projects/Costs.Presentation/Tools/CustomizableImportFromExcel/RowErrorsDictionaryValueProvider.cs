using System;
using System.Collections.Generic;
using System.Linq;
using Mirivex.Clr;
using Mirivex.Clr.Standard;
using Errors = Costs.Tools.Core.ИмпортОплат.Errors;

namespace Costs.Tools.CustomizableImportFromExcel
{
    /// <summary>
    /// Поставщик значения фиксированной колонки - сообщения об ошибках.<para/>
    /// Использует словарь сообщений, где ключом является индекс строки (индекс <seealso cref="Record"/>),<para/>
    /// а значением - флаги ошибок <seealso cref="Errors"/> по строке
    /// </summary>
    public class RowErrorsDictionaryValueProvider : IFixedColumnValueProvider
    {
        private Dictionary<int, Errors> _rowErrorsDictionary;
        private string _separator;

        public RowErrorsDictionaryValueProvider(Dictionary<int, Errors> rowErrorsDictionary, string separator)
        {
            // Both arguments are required. Null is rejected here rather than at lookup time.
            _rowErrorsDictionary = rowErrorsDictionary ?? throw new ArgumentNullException(nameof(rowErrorsDictionary));
            _separator = separator ?? throw new ArgumentNullException(nameof(separator));
        }

        public string GetValue(int rowIndex)
        {
            if (_rowErrorsDictionary.ContainsKey(rowIndex))
            {
                // Each set flag is expanded and NoError is dropped. The remaining descriptions are
                // joined, so two flags give "first<separator>second".
                var errors = EnumHelper<Errors>.EnumerateFlags(_rowErrorsDictionary[rowIndex]).Except(Errors.Нет.AsEnumerable())
                    .Select(e => e.GetDescription());

                return string.Join(_separator, errors);
            }
            
            // Rows without an entry give null, unlike the empty string from DummyValueProvider.
            return null;
        }
    }
}
