/*
 * Parameter view for the quarterly report. It exposes period, customer and funding sources as data
 * sources, plus a plain СНачалаГода flag, and raises OkClicked. ShowView and HideView control
 * display, and ShowError reports an exception.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Отчеты.КвартальныйОтчет
{
    public interface IКвартальныйОтчетView
    {
        /// <summary>
        /// A read-only bool rather than an IDataSource, unlike the other inputs.
        /// </summary>
        bool СНачалаГода { get; }
        IDataSource<ОтчетныйПериод> ОтчетныйПериод { get; }
        IDataSource<Заказчик> Заказчик { get; }
        IDataSource<ICollection<ИсточникФинансирования>> ИсточникиФинансирования { get; }

        void ShowView();

        event EventHandler OkClicked;

        void HideView();
        void ShowError(Exception ex);
    }

    /// <summary>
    /// Two ways of splitting a period: by half-year or by quarter.
    /// </summary>
    public enum ДетализацияПериода
    {
        Полугодия,
        Поквартально,
    }
}
