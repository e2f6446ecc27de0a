/*
 * Declares the dialog for the tenders and purchases report. It offers a from-start-of-year flag,
 * the reporting period, the customer and the funding sources. It also has show, hide and error
 * display, and an OK event.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters
{
    public interface IТоргиЗакупкиReportView
    {
        bool СНачалаГода { get; }
        
        IDataSource<ОтчетныйПериод> ОтчетныйПериод { get; }

        IDataSource<Заказчик> Заказчик { get; }

        IDataSource<ICollection<ИсточникФинансирования>> ИсточникиФинансирования { get; }
        
        void ShowView();
        event EventHandler OkClicked;

        void HideView();
        void ShowError(Exception ex);
    }
}
