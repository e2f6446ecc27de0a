/*
 * Main Контроль44 view. Fill shows a Контроль44Значения, and Год and Заказчик are bindable inputs.
 * Drill-down, refresh, shown, close and customer-edit events go to the listener.
 * SwitchToDrillDown, the hint methods and the position methods change what is displayed, and
 * BeginUpdate and EndUpdate bracket a batch of changes.
 */
using System;
using Costs.ClientApi.Контроль44;
using Mirivex.UICommon;
using Costs.Domain.Caculators;

namespace Costs.Presentation.Контроль44
{
    public interface IКонтроль44View : IView
    {
        void Fill(Контроль44Значения values);
        event EventHandler<DrillDownEventArgs> DrillDownClicked;
        /// <summary>
        /// Returns the base IDrillDownTable; the ShowData methods live on IDrillDownTableРаздел and
        /// IDrillDownTableСмп.
        /// </summary>
        IDrillDownTable SwitchToDrillDown(DrillDownType ТипПараметра);

        event EventHandler CloseDrillDownClicked;

        void HideDrillDown();
        void HideDrillDownPosition();
        void ShowDrillDownPosition(ТипКонтроляПо44фз ТипКонтроляПо44фз, DrillDownType drillDownType);
        void ShowDrillDownPositionСмп(DrillDownType drillDownType);
        void ShowHint(DrillDownType drillDownType);
        void HideHint();

        event EventHandler RefreshClicked;

        event EventHandler ViewShown;

        event EventHandler EditЗаказчикClicked;
        IDataSource<int> Год { get; }
        IDataSource<Domain.Заказчик> Заказчик { get; }

        void SetEditЗаказчикEnabled(bool enabled);

        void SetОбъемЗакупок(decimal указанныйОбъемЗакупок, decimal вычисленныйОбъемЗакупок);

        bool ValidateBeforeRefresh();

        void AllowChangeСовокупныйГодовойОбъем(bool allow);

        bool БезУчетаКБК { get; }

        bool СмпWarningVisible { get; set; }

        bool ОстатокВПгЗкИСмпVisible { get; set; }

        event EventHandler<DrilledDownObjectEventArgs> OpenРасшифровка;

        void BeginUpdate();

        void EndUpdate();
    }
}
