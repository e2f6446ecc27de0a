/*
 * Smaller variant of the change view, with data sources for ВерсияИзмененияКонтракта and
 * ОснованиеДляИсправленияСведений. It also has selected files, ViewShown and OkClicked events, and
 * show and close calls.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Закупки;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.ОтправкаНаООС
{
    public interface IОтправкаИсправленияКонтрактаВЕисView
    {
        event EventHandler ViewShown;
        IDataSource<int> ВерсияИзмененияКонтракта { get; }
        IDataSource<string> ОснованиеДляИсправленияСведений { get; }
        ICollection<ПрикрепленныйФайлВЗакупке> GetSelectedFiles();
        bool ShowDialogView();
        event Action OkClicked;
        void CloseDialogView();
    }
}
