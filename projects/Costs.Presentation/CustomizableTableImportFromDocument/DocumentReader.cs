using System;
using System.Collections.Generic;

namespace Costs.Presentation.CustomizableTableImportFromDocument
{
    /// <summary>
    /// Параметры чтения документа таблиц
    /// </summary>
    public class DocumentReaderParams
    {
        /// <summary>
        /// Прочитать таблицы в вебдокументе
        /// </summary>
        public bool ReadWebDoc { get; set; }
    }
    /// <summary>
    /// Результат чтения из файла
    /// </summary>
    public class ReadTablesResult
    {

        /// <summary>
        /// Встретившаяся ошибка
        /// </summary>
        public Exception Exception { get; }
        /// <summary>
        /// Были в завершении чтения были обнаружены ошибки
        /// </summary>
        public bool HasError => Exception != null;
        /// <summary>
        /// Список загруженных таблиц
        /// </summary>
        public IReadOnlyList<ITable> Tables { get; }

        /// <summary>
        /// Результат чтения из файла
        /// </summary>
        /// <param name="tables"></param>
        public ReadTablesResult(IReadOnlyList<ITable> tables)
        {
            // A null list becomes an empty one, so Tables is never null. Exception stays null, so
            // HasError is false.
            Tables = tables ?? new List<ITable>();
        }

        /// <summary>
        /// Результат чтения из файла
        /// </summary>
        /// <param name="error">Встретившаяся ошибка</param>
        public ReadTablesResult(Exception error)
        {
            // An error result still carries an empty table list, so callers can read Tables
            // without checking HasError first.
            Tables = new List<ITable>();
            Exception = error;
        }
    }
}
