/*
 * Partial piece of the contract editor control with setters that switch a checkbox and combo box
 * on or off together, push or clear a nullable selection through its observable value source, show
 * status text, and show or hide two layout items at once, plus disposal of designer components.
 */
using Costs.Domain.Закупки;
using Costs.Presentation.UIMappings;

using DevExpress.XtraEditors;

using Mirivex.Controls.Utility;
using Mirivex.UICommon;

namespace Costs.Forms.Закупки
{
    public partial class КонтрактEditControl : XtraUserControl, IКонтрактEditorView, IКонтрактMappingView, IГарантииКачестваТРУMappingView
    {
        internal void SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗControlsEnabled(bool enabled)
        {
            // The checkbox mirrors the flag, so disabling also unchecks it.
            checkEditЧ16С4223ФЗ.Checked = enabled;
            comboBoxEditЧ16С4223ФЗ.Enabled = enabled;
            // Disabling clears the selection to null through the observable source, so listeners
            // see the value removed.
            if (!enabled)
            {
                ((IObservableValueSource<УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ?>)УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ).Value = null;
            }
        }

        internal void SetУчастникиЗакупкиВСоответствииСч16с4Для223ФЗ(УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ? участникиЗакупкиВСоответствииСч16С4Для223ФЗ)
        {
            ((IObservableValueSource<УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ?>)УчастникиЗакупкиВСоответствииСч16с4Для223ФЗ).Value = участникиЗакупкиВСоответствииСч16С4Для223ФЗ;
        }

        internal void SetСтатусИсполнения(string text)
        {
            // Null text becomes an empty string.
            textEditСтатусИсполнения.Text = text ?? "";
        }

        internal void SetСубподрядчикиСМСП223ФЗVisible(bool visible)
        {
            // Both items follow one flag, so they always show or hide together.
            ControlHelper.SetVisible(layoutControlItemЕстьСубподрядчикиСМСП223ФЗ, visible);
            ControlHelper.SetVisible(layoutControlItemСуммаДоговоровССубподрядчикамиСМСП223ФЗ, visible);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
