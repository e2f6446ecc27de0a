/*
 * Editor contract for a ПГ20 plan. It joins editor and OK behaviour with
 * ITenderPlan20MappingView's data sources. It raises events for the register number link, error
 * check, justification form, ЕИС export, version update and tab changes, and offers setters for
 * the header, totals, ЕИС version block and button states.
 */
using System;
using Costs.Domain.ПГ20;
using Costs.Domain.Справочники;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланГрафик
{
    public interface ITenderPlan20EditView : IEditorView, IEditorViewOk,
                                              Costs.Presentation.Forms.ПланГрафик20.ITenderPlan20MappingView
    {
        event EventHandler RegNumLabelClicked;
        event EventHandler ПроверитьНаОшибкиClicked;
        event EventHandler ФормаОбоснованияClicked;
        event EventHandler Export2EisClicked;
        event EventHandler UpdateVersionClicked;
        /// <summary>
        /// Header values are passed in directly, not read from the mapping data sources.
        /// </summary>
        void SetTenderPlanHeader(int year, Domain.Заказчик customer, string regNum, string npa);
        event EventHandler<TenderPlan20EditViewSelectedTabChangedEventArgs> SelectedTabChanged;
        /// <summary>
        /// Takes the whole ПланГрафикЗакупок, so the totals are worked out from the plan object
        /// passed in.
        /// </summary>
        void UpdateИтоговыеПоказатели(Domain.ПГ20.ПланГрафикЗакупок пг);
        void SetEisVersionLabelBlockVisibility(bool visible);
        void SetEisVersion(string version);
        void SetUpdateBtnEnabled(bool enabled);
        void SetКопироватьНаДругойГодEnabled(bool enabled);
        /// <summary>
        /// Needs the ИспользованоФинОбеспечениеAggregator and module settings to set up the
        /// special-purchase columns.
        /// </summary>
        void InitAllОсобыеЗакупкиColumns(Costs.Presentation.Forms.ПланГрафик20.ИспользованоФинОбеспечениеAggregator использованоФинОбеспечениеAggregator, Costs.Infrastructure.Настройки.IModuleSettings settings);
    }

    /// <summary>
    /// Names the three tabs of the ПГ20 edit form.
    /// </summary>
    public enum TenderPlan20ViewTabs
    {
        Общее,
        Позиции,
        ОсобыеЗакупки
    }
}
