using System;
using System.Collections.Generic;
using Costs.Presentation.View.ВводИсполненияLight;

namespace Costs.Presentation.View
{
    /// <summary>
    /// Fields shared by all execution documents read from files.
    /// </summary>
    public interface IДокументОбИсполненииLightMappingView
    {
        /// <summary>
        /// All recognised executions are bound as one collection.
        /// </summary>
        Mirivex.UICommon.IDataSource<ICollection<ИсполнениеИзФайла>> Исполнения { get; }

        /// <summary>
        /// Флаг нужно ли закрывать контракт в ЕИС
        /// </summary>
        Mirivex.UICommon.IDataSource<bool> ЗакрытьВЕис { get; }

        /// <summary>
        /// Дата составления документа
        /// </summary>
        Mirivex.UICommon.IDataSource<DateTime?> Дата { get; }

        /// <summary>
        /// Номер документа(если он был понят, при вычитывании Excel файла)
        /// </summary>
        Mirivex.UICommon.IDataSource<string> НомерДокумента { get; }
    }
}
