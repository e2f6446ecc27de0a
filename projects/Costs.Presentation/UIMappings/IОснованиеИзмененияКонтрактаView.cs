/*
 * Declares the data sources that ОснованиеИзмененияКонтрактаUIMapper binds to the change info: the
 * version, the change-of-terms fields, the correction basis, and two activators that switch each
 * group's binding on. The type of change and the document name are exposed here but not bound by
 * the mapper.
 */
using Costs.Controls;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;
using System;

namespace Costs.Presentation.UIMappings
{
    public interface IОснованиеИзмененияКонтрактаView
    {
        IDataSource<ТипИзмененияКонтракта> ТипИзменений { get; }
        IDataSource<int> ВерсияИзмененияКонтракта { get; }

        IObservableValueSource<bool> ИзменениеУсловийКонтрактаActivator { get; }
        IObservableValueSource<bool> ИсправлениеСведенийActivator { get; }

        IDataSource<ПричинаИзмененияУсловийКонтракта> ПричинаИзменения { get; }
        IDataSource<string> РеквизитыДокументаОбИзмененииКонтракта { get; }

        IDataSource<string> ОснованиеДляИсправленияСведений { get; }

        IDataSource<string> НаименованиеДокументаОбИзмененииКонтракта { get; }
        IDataSource<DateTime> ДатаДокумента { get; }
    }
}
