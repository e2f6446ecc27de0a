/*
 * View contract for the ОтчетСМП form, close to the 223 one but with a ЕИС upload event and manual
 * indicators. Besides заказчик and year, it holds two МалыйОбъем values, one entered by hand and
 * one automatic, each with its own on flag. РучнойПоказательChanged reports edits to manual
 * values. Per-indicator calls return the list control and read or set whether manual indicators
 * are excluded.
 */
using System;
using Mirivex.UICommon;
using Costs.Domain;
using Costs.Presentation.View.ListControls;
using Costs.Presentation.View.Controls;
using Costs.Tools.Core;

namespace Costs.Presentation.Presenters
{
    public interface ICustomОтчетСМПView : IView
    {
        event EventHandler ЭкспортироватьВExcelClicked;
        event EventHandler ОтправитьВЕИСClicked;
        event EventHandler ИнструкцияClicked;
        event EventHandler ViewShown;
        event EventHandler UpdateClicked;
        event EventHandler TabPageSelectedChanged;
        event EventHandler РучнойПоказательChanged;

        IDataSource<Заказчик> Заказчик { get; }
        IDataSource<int> Год { get; }

        IDataSource<decimal?> МалыйОбъемВручнуюValue { get; }
        IDataSource<decimal?> МалыйОбъемАвтоValue { get; }
        IDataSource<bool> МалыйОбъемВручнуюOn { get; }
        IDataSource<bool> МалыйОбъемАвтоOn { get; }

        ICustomОтчетСМПListControl GetПоказательControl(ПоказательОтчетаСМП показательОтчетаСМП);
        bool IsРучныеПоказателиExcluded(ПоказательОтчетаСМП показательОтчетаСМП);
        void SetРучныеПоказателиActivator(bool value, ПоказательОтчетаСМП показательОтчетаСМП);
        IОтчетСМПАвтоПоказателиView АвтоПоказателиView { get;}
        void CloseView();
    }
}
