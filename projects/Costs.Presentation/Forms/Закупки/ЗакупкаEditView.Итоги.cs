/*
 * Part of the purchase editing form that fills the totals section and keeps the notice and
 * contract panels consistent. The contract price, paid amount and delivered amount are written
 * into the totals editors. The paid and delivered amounts are rounded to two decimals first. The
 * participants setting under part 16.4 is mirrored between the notice and the contract controls.
 * Execution status is shown in both places. The flag упрощеннаяПанельКонтракта turns the status
 * setter into a no-op and hides the full contract editor from callers.
 */
using System;
using System.Windows.Forms;
using Costs.Controls;
using Costs.Domain;
using Costs.Models;
using Costs.Presentation.Forms.Закупки.Извещения;
using Costs.Presentation.Presenters;
using Costs.Presentation.Presenters.Editors;
using Costs.Presentation.UIMappings;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Layout;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.Presentation.DataSources;
using Mirivex.UICommon;
using Mirivex.Helpers;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using Costs.Domain.Справочники;
using DevExpress.XtraBars;
using Mirivex.Clr;
using DevExpress.Utils;
using Costs.Presentation.Forms.Справочники;
using DevExpress.XtraTab;

namespace Costs.Forms.Закупки
{
    /// <summary>
    /// Форма просмотра и редактирования 
    /// Планирования закупки
    /// </summary>
    public partial class ЗакупкаEditView
        : Costs.Controls.EditorViewBase,
          Costs.Presentation.Forms.Закупки.IЗакупкаEditView,
          IПланированиеЗакупкиView,
          IЗакупкаMappingView,
          IПланированиеЗакупкиMappingView,
          IПроведениеЗакупкиMappingView,
          IИнформацияОбИнтеграцииСООСEditView,
          IИнформацияОбИнтеграцииСООСMappingView,
          IBusEventListener<EntityChangedEventArgs<Заказчик>>,
          IBusEventListener<EntityChangedEventArgs<Поставщик>>,
          IBusEventListener<SomeEntityDeletedEvent<ПлатежныеРеквизитыЗаказчика>>,
          IBusEventListener<EntityChangedEventArgs<ПлатежныеРеквизитыЗаказчика>>,
          IBusEventListener<ValidationInfoRowEvent>
    {
        private void hyperlinkLabelControl3_Click_1(object sender, EventArgs e)
        {
            // Opens the reference help for the 223-FZ requirement selected by this enum value,
            // with this form as owner.
            ShowReferenceInfo(this, new ReferenceInfoArgs(Требования223Enum.КалендарныйПланЗакупокОтКоммерческихЗакупокИЗакупокМеждуСубъектамиЕстественныхМонополий));
        }

        private decimal ЦенаКонтрактаВИтогах
        {
            // Unlike the paid and delivered totals, the contract price is shown without rounding.
            set { textEditЗаключено.EditValue = value;}
        }

        private decimal ОплаченоНаСумму
        {
            // Rounds half away from zero, so 10.005 is shown as 10.01 rather than the
            // banker's-rounding 10.00.
            set { textEditОплачено.EditValue = Math.Round(value, 2, MidpointRounding.AwayFromZero); }
        }

        private decimal ПоставленоНаСумму
        {
            set { textEditПоставлено.EditValue = Math.Round(value, 2, MidpointRounding.AwayFromZero); }
        }

        private void SetЦенаКонтрактаВИтогах()
        {
            // Before the contract control reports itself initialized, the call does nothing and
            // the previous total stays displayed.
            if (контрактEditControl.Initialized == false)
            {
                return;
            }

            ЦенаКонтрактаВИтогах = контрактEditControl.ЦенаКонтракта.Value;
        }

        public void RecalculateЦенаКонтракта()
        {
            контрактEditControl.RecalculateЦенаКонтракта();
        }

        public void SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗControlsEnabled(bool enabled)
        {
            извещениеControl1.SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗControlsEnabled(enabled);
            // Disabling also clears the notice-side value to null, so a disabled setting keeps no
            // stale choice.
            if (!enabled)
            {
                УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ.Value = null;
            }
            контрактEditControl.SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗControlsEnabled(enabled);
        }

        private void СинхконизироватьЧ16с4Для223ФЗВИзвещенииИКонтракте(object sender, ValueEventArgs<УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ?> e)
        {
            // Both handlers are detached while the two values are assigned, so any ValueChanged
            // raised by those assignments cannot re-enter this method. Both are reattached only at
            // the end. When the new value is null, the controls are disabled, which again writes
            // null to the notice side while still detached.
            УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ.ValueChanged -= СинхконизироватьЧ16с4Для223ФЗВИзвещенииИКонтракте;
            контрактEditControl.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ.ValueChanged -= СинхконизироватьЧ16с4Для223ФЗВИзвещенииИКонтракте;
            УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ.Value = e.ValueState.Value;
            контрактEditControl.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ.Value = e.ValueState.Value;
            SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗControlsEnabled(e.ValueState.Value.HasValue);
            УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ.ValueChanged += СинхконизироватьЧ16с4Для223ФЗВИзвещенииИКонтракте;
            контрактEditControl.УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ.ValueChanged += СинхконизироватьЧ16с4Для223ФЗВИзвещенииИКонтракте;
        }

        /// <summary>
        /// This setter updates both the contract panel and the totals text box.
        /// </summary>
        public void SetСтатусИсполнения(СтатусИсполнения? v)
        {
            // In simplified contract-panel mode, neither the contract control nor the totals field
            // is touched.
            if (упрощеннаяПанельКонтракта)
            {
                return;
            }

            if (v == null)
            {
                контрактEditControl.SetСтатусИсполнения(null);
                // A null status clears the text in both places.
                textEditСтатусИсполнения.Text = "";
                return;
            }

            var str = v.Value.GetDotnetDescription();
            // The contract control gets the description as returned, while the totals field shows
            // it in lower case.
            контрактEditControl.SetСтатусИсполнения(str);
            textEditСтатусИсполнения.Text = str.ToLower();
        }

        private void UpdateЗапросЦенControl()
        {
            // Refreshes the sync button of the price-request control whenever its tab becomes the
            // selected page.
            mainTabControl.SelectedPageChanged += (s, e) =>
            {
                if (e.Page == запросЦенTabPage)
                {
                    запросЦенControl.UpdateСинхронизироватьСЗакупкойButtonState();
                }
            };

            // Refreshes the button once immediately, because the tab may already be showing before
            // any page change happens.
            запросЦенControl.UpdateСинхронизироватьСЗакупкойButtonState();
        }

        private IКонтрактEditorView GetFullКонтрактEditControl()
        {
            if (упрощеннаяПанельКонтракта)
            {
                // Callers must handle null, since in simplified mode there is no full contract
                // editor to expose.
                return null;
            }

            return контрактEditControl;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container exists only when the designer created components, hence the
            // null check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
