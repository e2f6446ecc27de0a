/*
 * Editor contract for a 223 purchase plan. It follows the ПГ20 editor's layout and adds a version
 * journal event. Header, ЕИС version block, update button, copy button and totals are set from
 * outside; the totals come from the ПланЗакупок223 passed in.
 */
using System;
using Costs.Domain.ПЗ223;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланЗакупок223Forms
{
    public interface IPurchasePlan223EditView : IEditorView, IEditorViewOk,
                                                IPurchasePlan223MappingView
    {
        event EventHandler RegNumLabelClicked;
        event EventHandler ПроверитьНаОшибкиClicked;
        event EventHandler ФормаОбоснованияClicked;
        event EventHandler Export2EisClicked;
        event EventHandler ЖурналВерсийClicked;
        event EventHandler UpdateVersionClicked;
        void SetPurchasePlan223Header(int year, Domain.Заказчик customer, string regNum, string npa);
        /// <summary>
        /// Its argument type is specific to this editor, separate from the ПГ20 one.
        /// </summary>
        event EventHandler<PurchasePlan223EditViewSelectedTabChangedEventArgs> SelectedTabChanged;
        void SetEisVersionLabelBlockVisibility(bool visible);
        void SetEisVersion(string version);
        void SetUpdateBtnEnabled(bool enabled);
        void SetКопироватьНаДругойГодEnabled(bool enabled);
        void UpdateИтоговыеПоказатели(Domain.ПЗ223.ПланЗакупок223 пз223);
    }

    /// <summary>
    /// The 223 editor has two tabs: no special-purchase tab.
    /// </summary>
    public enum PurchasePlan223ViewTabs
    {
        Общее,
        Позиции
    }
}
