/*
 * Exposes a ПроведениеЗакупки as data sources: a collection of ИнформацияОЗаявках, nullable
 * РезультатПроведения and Статья15 values, an optional ДатаПроведения, the НомерПротокола text and
 * a nullable ЦенаКонтрактаЭТП.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Закупки;
using Mirivex.UICommon;

namespace Costs.Presentation.UIMappings
{
    public interface IПроведениеЗакупкиMappingView
    {
        IDataSource<ICollection<ИнформацияОЗаявках>> Заявки { get; }
        IDataSource<РезультатПроведения?> РезультатПроведения { get; }
        IDataSource<ОссобенностиЗакупкиСтатья15?> Статья15 { get; }
        IDataSource<DateTime?> ДатаПроведения { get; }
        IDataSource<string> НомерПротокола { get; }
        IDataSource<decimal?> ЦенаКонтрактаЭТП { get; }
    }
}
