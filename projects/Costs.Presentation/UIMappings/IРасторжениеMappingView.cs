/*
 * Exposes a Расторжение as data sources: a nullable ФактическиОплаченоЗаказчиком, non-nullable
 * ДатаРасторженияКонтракта and ДатаДокумента, a nullable ДатаРешения, strings for the reason and
 * document, and all files as one collection.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Контракты;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IРасторжениеMappingView
    {
        IDataSource<decimal?> ФактическиОплаченоЗаказчиком { get; }
        IDataSource<DateTime> ДатаРасторженияКонтракта { get; }
        IDataSource<string> ПричинаРасторженияКонтрактаДопТекст { get; }
        /// <summary>
        /// The reason and its document are carried as string codes plus extra text, not as typed
        /// references.
        /// </summary>
        IDataSource<string> ПричинаРасторженияКонтрактаCode { get; }
        IDataSource<string> ПричинаРасторженияКонтрактаДокументCode { get; }
        IDataSource<DateTime> ДатаДокумента { get; }
        IDataSource<string> НомерДокумента { get; }
        IDataSource<DateTime?> ДатаРешения { get; }
        IDataSource<ICollection<ПрикрепленныйФайлВРасторжении>> Файлы { get; }
    }
}
