/*
 * Exposes a ПрекращениеОбязательств as data sources: its ПричинаПрекращенияОбязательств, a
 * non-nullable ДатаПрекращения, a Примечание text, and all attached files as one collection.
 */
using Costs.Domain;
using Costs.Domain.Контракты;
using Mirivex.UICommon;
using System;
using System.Collections.Generic;

namespace Costs.Presentation.UIMappings
{
    public interface IПрекращениеОбязательствMappingView
    {
        IDataSource<ПричинаПрекращенияОбязательств> ПричинаПрекращенияОбязательств { get; }
        IDataSource<DateTime> ДатаПрекращения { get; }
        IDataSource<string> Примечание { get; }
        IDataSource<ICollection<ПрикрепленныйФайлВПрекращенииОбязательств>> Файлы { get; }
    }
}
