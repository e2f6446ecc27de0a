/*
 * Dialog-style view whose data sources hold ВерсияИзмененияКонтракта, ИзмененОбъектЗакупки,
 * ПричинаИзменения, and the document name, date and requisites. It returns the selected
 * ПрикрепленныйФайлВЗакупке files and raises ViewShown and OkClicked. The presenter can set
 * ДопСоглашениеExists, toggle the Доп error and close it.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Закупки;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.ОтправкаНаООС
{
    public interface IОтправкаИзмененияКонтрактаВЕисView
    {
        event EventHandler ViewShown;
        IDataSource<int> ВерсияИзмененияКонтракта { get; }
        IDataSource<bool> ИзмененОбъектЗакупки { get; }
        IDataSource<ПричинаИзмененияУсловийКонтракта> ПричинаИзменения { get; }
        IDataSource<string> НаименованиеДокументаОбИзмененииКонтракта { get; }
        IDataSource<DateTime> ДатаДокумента { get; }
        IDataSource<string> РеквизитыДокументаОбИзмененииКонтракта { get; }
        bool ДопСоглашениеExists { get; set; }
        ICollection<ПрикрепленныйФайлВЗакупке> GetSelectedFiles();
        bool ShowDialogView();
        event Action OkClicked;
        void CloseDialogView();
        void SetДопError(bool visible);
    }
}
