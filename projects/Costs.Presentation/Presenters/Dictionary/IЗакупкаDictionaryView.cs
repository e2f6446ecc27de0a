/*
 * The Закупка dictionary view is driven by a presenter through events and calls. The view raises
 * click, filter and customization events. The presenter answers by toggling actions, setting hints
 * and row filters, and reading the visible columns, the find text and the predefined filter.
 * Nearly all commands are plain EventHandler events. The exceptions are РасчетПенейClicked, which
 * carries DevExpress item-click data, and ExcportClicked, which carries a string.
 */
using System;
using System.Collections.Generic;
using Costs.Domain;
using Costs.Domain.Закупки;
using Costs.Domain.ServerInteraction;
using Costs.Presentation.FormsCommonControls.ReportsUi;
using Mirivex.Clr;
using Mirivex.Controls;
using Mirivex.Controls.GroupList;
using Mirivex.Domain.Standard_1_2;
using Mirivex.UICommon;

namespace Costs.Presentation.Presenters.Dictionary
{
    public interface IЗакупкаDictionaryView : IDictionaryView
    {
        IГодЗаказчикFilter ГодЗаказчикFilter { get; }

        event EventHandler AddПрямойПо44Clicked;
        event EventHandler AddПрямойПо223Clicked;
        event EventHandler AddПовторноеРазмещениеClicked;
        event EventHandler AddКонтрактДо600BClicked;
        event EventHandler АктСверкиClicked;
        event EventHandler ЕжемесячныйОтчет223ФЗClicked;
        event EventHandler ПостОтчетМалыйОбъемClicked;
        event EventHandler ВводИсполненияClicked;
        event EventHandler ВводИсполненияБезФайлаClicked;
        event EventHandler AddНаОсновеППГClicked;

        event EventHandler ПечатнаяФормаПланаЗакупокПо223ФзClicked;
        event EventHandler ЗагрузитьПрямыеИзФайла44ФЗClicked;
        event EventHandler ЗагрузитьПрямыеИзПечатнойФормыPdfClicked;
        event EventHandler ЗагрузитьПрямыеИзФайла223ФЗClicked;
        event EventHandler ЗагрузитьОплатыИзФайлаButtonClicked;
        event EventHandler ЗагрузитьИзЕисButtonClicked;

        /// <summary>
        /// Reports its outcome as a bool; the interface gives no meaning to false.
        /// </summary>
        bool SaveCustomization();
        event EventHandler ColumnFilterApplied;
        event EventHandler ColumnVisibleChanged;
        event EventHandler FindFilterApplied;
        event DevExpress.XtraBars.ItemClickEventHandler РасчетПенейClicked;
        event ObjectHandler<string> ExcportClicked;
        event EventHandler FindFilterChanged;
        event EventHandler ColumnsCustomizationChanged;

        void SetОтчетАктСверкиActionAccess(bool enabled);
        /// <summary>
        /// Takes a Закон together with the flag, so a single call sets the buttons for that law.
        /// </summary>
        void InitButtonsДляФормыПрямыхДоговоров(bool enabled, Закон закон);
        void SetРасчетПенейEnabled(bool enabled);
        void SetОблегченныйВводИсполненияHint(string hint);
        IОтчетыNpoiService ОтчетыNpoiService { get; }
        PredefinedЗакупкаDtoFilter PredefinedЗакупкаDtoFilter { get; }
        IEnumerable<Column> GetVisibleColumns();
        /// <summary>
        /// The filter returns bool?, so it may answer true, false or null for each ЗакупкаДто row;
        /// ClearCustomRowFilter removes it.
        /// </summary>
        void SetCustomRowFilter(Func<ЗакупкаDto, bool?> filter);
        void ClearCustomRowFilter();
        string GetFindText();
    }
}
