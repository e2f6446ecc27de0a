/*
 * Binds a document with date, name, number and note, along with a decimal ФактическиОплачено, an
 * НДС value, an advance flag, linked ДокументОПоставке entries, files and detail rows.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Контракты;
using Costs.Domain.Контракты.Исполнение;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IДокументОбОплатеMappingView
    {
        IDataSource<DateTime> Дата { get; }
        IDataSource<string> НазваниеДокумента { get; }
        IDataSource<string> НомерДокумента { get;}
        IDataSource<string> Примечание { get; }
        IDataSource<decimal> ФактическиОплачено { get;}
        IDataSource<НДС> НДС { get; }
        IDataSource<string> ИнформацияОНенадлежащемИсполнении { get;}
        IDataSource<long?> ПорядковыйНомерВПозиции { get; }
        IDataSource<bool> ОплатаАванса { get; }
        /// <summary>
        /// Uses an ordered IList of ДокументОПоставке to link to other documents, unlike the
        /// ICollection sources used for files and details.
        /// </summary>
        IDataSource<IList<ДокументОПоставке>> ОплатаПоставок { get; }
        IDataSource<ICollection<ПрикрепленныйФайлВОплате>> Файлы { get; }
        IDataSource<ICollection<ОплатаДетализация>> Детали { get; }
    }
}
