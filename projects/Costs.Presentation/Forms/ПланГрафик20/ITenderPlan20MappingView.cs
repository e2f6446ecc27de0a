/*
 * Exposes every editable field of a ПГ20 plan as an IDataSource, including its positions and
 * special purchases as collections.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.ПГ20;
using Costs.Domain.Справочники;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланГрафик20
{
    public interface ITenderPlan20MappingView
    {
        /// <summary>
        /// Both approval dates are nullable, so an unapproved plan or version has no date.
        /// </summary>
        IDataSource<System.DateTime?> ДатаУтвержденияБазовойВерсии { get; }
        IDataSource<System.DateTime?> ДатаУтвержденияВерсии { get; }
        IDataSource<Costs.Domain.Заказчик> Заказчик { get; }
        IDataSource<НормативноПравовойАктПланаГрафикаЗакупок> НормативноПравовойАктПланаГрафика { get; }
        IDataSource<String> РеестровыйНомерПГ { get; }
        /// <summary>
        /// Stored as long, unlike the int year and ЕИС version.
        /// </summary>
        IDataSource<long> ExtId { get; }
        IDataSource<int> Год { get; }

        IDataSource<int> ВерсияЕИС { get; }
        IDataSource<ОтветственноеЛицо> Утвердил { get; }
        /// <summary>
        /// The collections are editable wholesale through their data sources, not item by item
        /// here.
        /// </summary>
        IDataSource<ICollection<ПозицияПланаГрафикаЗакупок>> Позиции { get; }
        IDataSource<ICollection<ОсобаяЗакупкаПланаГрафикаЗакупок>> ОсобыеЗакупки { get; }
        /// <summary>
        /// Non-nullable bool, so the flag is always either set or cleared.
        /// </summary>
        IDataSource<bool> ОтправлятьВнешниеНомераПозиций { get; }
    }
}
