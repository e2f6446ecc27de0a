/*
 * Reports whether parts of the contract edit form's layout are shown and handles the form's own
 * control events. The visibility checks read the state of layout items and groups. The handlers
 * either forward link clicks to the view's public events, write a debug log line, or enable and
 * disable dependent inputs. Changes to price type, the "only maximum price" flag, the financing
 * source number and the budget-funds calculation all lead to the same maximum-price state refresh.
 * A change of the budget-funds value itself recalculates the contract price instead.
 */
using System;
using System.Windows.Forms;

using Mirivex.UICommon;
using Mirivex.Domain.Standard_1_2;
using Mirivex.Controls;
using Mirivex.Controls.Utility;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;

using Costs.Domain.Справочники;
using Costs.Domain;
using Costs.Presentation;
using Costs.Presentation.UIMappings;
using Costs.Domain.Закупки;
using Costs.Domain.Контракты;
using DevExpress.XtraTreeList;
using Costs.ClientApi;
using Costs.Domain.Services;
using Costs.Domain.Services.Interfaces;

namespace Costs.Forms.Закупки
{
    public partial class КонтрактEditControl : DevExpress.XtraEditors.XtraUserControl, IКонтрактEditorView, IКонтрактMappingView, IГарантииКачестваТРУMappingView
    {
        #region IКонтрактEditorView Members

        private bool уплаченоПоБанковскомуСопровождениюVisible()
        {
            return ControlHelper.GetVisible(layoutControlItemБанковскоеСопровождение);
        }

        private bool уплаченоПоКазначейскомуСопровождениюVisible()
        {
            return ControlHelper.GetVisible(layoutControlItemКазначСопровождение);
        }

        private bool ОбеспечениеИсполненияКонтрактаVisible()
        {
            return ControlHelper.GetVisible(икзLayoutControlItem);
        }

        /// <summary>
        /// The interface's Load event is routed to the control's own Load event, so a presenter
        /// subscribing through IКонтрактEditorView runs when the control loads.
        /// </summary>
        event EventHandler IКонтрактEditorView.Load
        {
            add { this.Load += value; }
            remove { this.Load -= value; }
        }

        /// <summary>
        /// Both date handlers log датаЗаключенияDs.Value rather than the event argument. The
        /// trailing "vs" or "vc" in the message tells which of the two handlers wrote the line.
        /// </summary>
        private void датаЗаключенияDs_ValueChanged(object s, EventArgs e)
        {
            Costs.Controls.GlobalFormObjects.Log.Debug("датаЗаключения = {0:yyyy-MM-dd} vs", датаЗаключенияDs.Value);
        }

        private void датаЗаключенияDataSource_ValueChanged(object s, ValueEventArgs<DateTime?> e)
        {
            Costs.Controls.GlobalFormObjects.Log.Debug("датаЗаключения = {0:yyyy-MM-dd} vc", датаЗаключенияDs.Value);
        }

        /// <summary>
        /// Unlike the ControlHelper checks, this compares against LayoutVisibility.Always directly,
        /// so an item set to Never, OnlyInCustomization or OnlyInRuntime counts as not visible
        /// here.
        /// </summary>
        private bool КодыНацпроекта_ВключаяФедеральныйVisible()
        {
            return this.layoutControlItemВНацПроект.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        private bool ТипТовараIsMultiLine()
        {
            return ControlHelper.GetVisible(layoutControlItemТипЦены);
        }

        private bool ГарантийныеОбязательстваVisible()
        {
            return ControlHelper.GetVisible(layoutControlGroupУсловияГарантииКачестваТру);
        }

        private bool Layout_СуммаОбеспеченияГарантии_Visible()
        {
            return ControlHelper.GetVisible(layoutСуммаОбеспеченияГарантии);
        }

        /// <summary>
        /// Validation rule for the warranty term text: it passes whenever text entry is switched
        /// off. With the check box on, null, "" or "   " fail, while any non-blank text passes.
        /// </summary>
        private bool TextExpr_СрокГарантии(String x)
        {
            return (!checkEditВвестиСрокТекстом.Checked || !String.IsNullOrWhiteSpace(x));
        }

        /// <summary>
        /// The link click handlers raise the view's own events with this control as sender and null
        /// event args, so subscribers must not read the args.
        /// </summary>
        private void СсылкаНеКоличествоClick(Object a, EventArgs __) { СсылкаНеКоличествоClicked.InvokeHandler(this, null); }

        private void СсылкаГдеВзятьНомерБгClick(Object a, EventArgs __)
        {
            СсылкаГдеВзятьНомерБгClicked.InvokeHandler(this, null);
        }

        /// <summary>
        /// Every input that affects how the maximum contract price is shown funnels into the same
        /// refresh, so the price controls are re-evaluated whichever of them changes.
        /// </summary>
        private void ТипЦеныDs_ValueChanged(Object s, ValueEventArgs<ТипЦеныКонтракта?> e) { UpdateМаксимальнаяЦенаКонтрактаControlState(); }
        private void только_Максимальная_Цена_Контракта_ValueChanged(Object s, EventArgs e)
        {
            UpdateМаксимальнаяЦенаКонтрактаControlState();
        }

        private void НомерИсточникаФинансированияDs_ValueChanged(object s,
            ValueEventArgs<string> e)
        {
            UpdateМаксимальнаяЦенаКонтрактаControlState();
        }

        private void cbxБюджетныеСредства_NeedCalculation(object s, ValueEventArgs<bool> e)
        {
            UpdateМаксимальнаяЦенаКонтрактаControlState();
        }

        /// <summary>
        /// Only the value change recalculates the price. The NeedCalculation notification above
        /// refreshes the maximum-price controls instead.
        /// </summary>
        private void cbxБюджетныеСредства_ValueChanged(object s, ValueEventArgs<bool> e)
        {
            RecalculateЦенаКонтракта();
        }

        /// <summary>
        /// Turns the group of participant controls on or off to follow the check box, so they stay
        /// disabled while it is unchecked.
        /// </summary>
        private void checkEditЧ16С4223ФЗ_CheckedChanged(object s, EventArgs e)
        {
            SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗControlsEnabled(checkEditЧ16С4223ФЗ.Checked);
        }

        private void checkEditЕстьСубподрядчикиСМСП223ФЗ_CheckedChanged(object s, EventArgs e)
        {
            textEditСуммаДоговоровССубподрядчикамиСМСП223ФЗ.Enabled = checkEditЕстьСубподрядчикиСМСП223ФЗ.Checked;
        }

        /// <summary>
        /// The measuring and completion inputs are shown exactly when the quantity is marked as
        /// impossible to determine.
        /// </summary>
        private bool ЗамерятьИРассчитыватьЗавершенностьVisible() => НевозможноОпределитьКоличество.Value;

        #endregion IКонтрактEditorView Members
    }
}
