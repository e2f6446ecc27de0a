/*
 * Exposes every field of a 223 purchase plan as an IDataSource. That covers validity and approval
 * dates, customer, legal act, register number, identifiers, year, ЕИС version, positions and
 * status, plus a set of volume indicators.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.ПЗ223;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms
{
    public interface IPurchasePlan223MappingView
    {
        IDataSource<DateTime?> ДатаНачалаДействияПлана { get; }
        IDataSource<DateTime?> ДатаОкончанияДействияПлана { get; }
        IDataSource<DateTime?> ДатаСоздания { get; }
        IDataSource<DateTime?> ДатаУтвержденияВерсии { get; }
        IDataSource<Domain.Заказчик> Заказчик { get; }
        IDataSource<НормативноПравовойАктПланаЗакупок223> НормативноПравовойАкт { get; }
        IDataSource<string> РеестровыйНомерПЗ223 { get; }
        /// <summary>
        /// A string link id, separate from the nullable numeric ПзId.
        /// </summary>
        IDataSource<string> СсылкаId { get; }
        /// <summary>
        /// Nullable, so a plan can have no id yet.
        /// </summary>
        IDataSource<Int64?> ПзId { get; }
        IDataSource<int> ОтчетныйГод { get; }
        IDataSource<int> ВерсияЕИС { get; }
        IDataSource<ICollection<ПозицияПланаЗакупок223>> Позиции { get; }
        IDataSource<СтатусПланаЗакупок223> Статус { get; }
        /// <summary>
        /// All volume indicators are nullable decimals, so each can be empty on its own.
        /// </summary>
        IDataSource<decimal?> СовокупныйОбъемЗакупок { get; }
        IDataSource<decimal?> ИсключаемыйОбъемЗакупок { get; }
        IDataSource<decimal?> ОбъемЗакупокСМП { get; }
        /// <summary>
        /// The percentage of СМП volume is a separate source, so it is stored or shown directly
        /// rather than computed here.
        /// </summary>
        IDataSource<decimal?> ОбъемЗакупокСМППроцент { get; }
        /// <summary>
        /// Innovative volumes come as value, increase and percent, first overall and then for СМП.
        /// </summary>
        IDataSource<decimal?> СовокупныйОбъемИнновационныхЗакупок { get; }
        IDataSource<decimal?> СовокупныйОбъемИнновационныхЗакупокУвеличение { get; }
        IDataSource<decimal?> СовокупныйОбъемИнновационныхЗакупокПроцент { get; }
        IDataSource<decimal?> СовокупныйОбъемИнновационныхЗакупокСМП { get; }
        IDataSource<decimal?> СовокупныйОбъемИнновационныхЗакупокСМПУвеличение { get; }
        IDataSource<decimal?> СовокупныйОбъемИнновационныхЗакупокСМППроцент { get; }
    }
}
