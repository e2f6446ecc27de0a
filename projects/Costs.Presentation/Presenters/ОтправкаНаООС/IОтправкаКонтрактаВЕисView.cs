/*
 * Minimal send view: ViewShown and OkClicked events, selected attached files, and show and close
 * calls.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Закупки;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.ОтправкаНаООС
{
    public interface IОтправкаКонтрактаВЕисView
    {
        event EventHandler ViewShown;
        ICollection<ПрикрепленныйФайлВЗакупке> GetSelectedFiles();
        bool ShowDialogView();
        event Action OkClicked;
        void CloseDialogView();
    }
}
