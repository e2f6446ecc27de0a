/*
 * Contract for the med-device НМЦК calculation form. It takes the usual editor and OK behaviour
 * plus the mapping view's data sources. On top of those it adds click events for export, notice
 * creation, Excel import, price search and the regulation hyperlink.
 */
using System;
using Costs.Domain.РасчетНМЦК.МедИзделия;
using DevExpress.XtraGrid.Views.Base;
using Mirivex.Controls.EditableDxGrid;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.НМЦК.МедИзделия
{
    public interface IРасчетНМЦКМедИзделияView : IEditorView, IEditorViewOk, IРасчетНМЦКМедИзделияMappingView
    {
        event EventHandler ExoprtToExcelClicked;
        event EventHandler СоздатьИзвещениеButtonClicked;

        event EventHandler ЗагрузкаИзExcelButtonClicked;
        event EventHandler ПоискЦенИПоставщиковClicked;

        event EventHandler Постановление620HyperlinkClicked;

        /// <summary>
        /// Carries the grid's own CellValueChangedEventArgs rather than plain EventArgs, so a
        /// subscriber can read which cell changed and its new value.
        /// </summary>
        event EventHandler<CellValueChangedEventArgs> GridCellValueChanged;
        /// <summary>
        /// Only shows or hides the control; the view decides nothing itself, and the caller works
        /// out the flag.
        /// </summary>
        void SetСоздатьПозициюПГVisible(bool visible);
        void SetПредупреждениеПоПп620Visible(bool visible);
    }
}
