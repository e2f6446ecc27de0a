/*
 * View contract for the ОтчетСМП223 form, with заказчик and year sources. For each
 * ПоказательОтчетаСМП223, it returns that indicator's list control, tells whether its атом is
 * excluded, and sets its activator and tab visibility. The auto-indicator sub-view is exposed
 * separately. Events cover export, instructions, first show, update and tab switches.
 */
using System;
using Mirivex.UICommon;
using Costs.Domain;
using Costs.Presentation.View.ListControls;
using Costs.Presentation.View.Controls;
using Costs.Tools.Core;

namespace Costs.Presentation.Presenters
{
    public interface ICustomОтчетСМП223View : IView
    {
        event EventHandler ЭкспортироватьВExcelClicked;
        event EventHandler ИнструкцияClicked;
        event EventHandler ViewShown;
        event EventHandler UpdateClicked;
        event EventHandler TabPageSelectedChanged;

        IDataSource<Заказчик> Заказчик { get; }
        IDataSource<int> Год { get; }

        ICustomОтчетСМП223ListControl GetПоказательControl(ПоказательОтчетаСМП223 показательОтчетаСМП);
        bool IsАтомExcluded(ПоказательОтчетаСМП223 показательОтчетаСМП);
        void SetActivator(bool value, ПоказательОтчетаСМП223 показательОтчетаСМП);
        IОтчетСМП223АвтоПоказателиView АвтоПоказателиView { get;}
        void CloseView();
        void SetTabVisible(ПоказательОтчетаСМП223 показательОтчетаСМП, bool visible);
    }
}
