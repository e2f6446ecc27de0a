using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Costs.Tools.Core;
using DevExpress.XtraEditors;
using Mirivex.Clr.Standard;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Controls
{
    /// <summary>
    /// The computed figures of the small-business report: the total annual purchase volume (СГОЗ), with a
    /// field to enter it by hand and a button to recalculate it from contracts, then one row per indicator
    /// of the current profile (its caption and value), as the 223 sibling shows its figures.
    /// </summary>
    public class ОтчетСМПАвтоПоказателиControl : XtraUserControl, IОтчетСМПАвтоПоказателиView
    {
        private static readonly Font ValueFont = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 204);

        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        private readonly LabelControl сгозLabel = CreateLabel();
        private readonly TextEdit сгозВручнуюEdit = new TextEdit { Width = 150 };
        private readonly SimpleButton пересчитатьButton = new SimpleButton { Text = "Пересчитать по контрактам", Width = 180 };
        private readonly Dictionary<ПоказательОтчетаСМП, LabelControl> rows = new Dictionary<ПоказательОтчетаСМП, LabelControl>();

        public event EventHandler ПересчитатьСгозПоКонтрактамClicked;
        public event EventHandler СгозВведен;

        public ОтчетСМПАвтоПоказателиControl()
        {
            var сгозRow = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(10, 5, 3, 15) };
            сгозRow.Controls.Add(new LabelControl { Text = "Ввести вручную (руб.):", Padding = new Padding(0, 4, 0, 0), AutoSizeMode = LabelAutoSizeMode.Horizontal });
            сгозRow.Controls.Add(сгозВручнуюEdit);
            сгозRow.Controls.Add(пересчитатьButton);

            panel.Controls.Add(сгозLabel);
            panel.Controls.Add(сгозRow);
            foreach (ПоказательОтчетаСМП показатель in Enum.GetValues(typeof(ПоказательОтчетаСМП)))
            {
                rows[показатель] = CreateLabel();
                panel.Controls.Add(rows[показатель]);
            }
            Controls.Add(panel);

            СгозВручную = new DecimalDataSource(сгозВручнуюEdit, (decimal?)null).OnlyPositive();
            // only the user's typing counts as entering the volume, not a value set by the presenter
            сгозВручнуюEdit.EditValueChanged += (s, e) =>
            {
                if (сгозВручнуюEdit.ContainsFocus)
                    СгозВведен?.Invoke(this, EventArgs.Empty);
            };
            пересчитатьButton.Click += (s, e) => ПересчитатьСгозПоКонтрактамClicked?.Invoke(this, EventArgs.Empty);
            UpdateView(null, false, null);
        }

        public IDataSource<decimal?> СгозВручную { get; }

        /// <summary>
        /// Shows the figures of the calculator ("---" without one); an indicator row is shown only when
        /// the current profile has the indicator and the calculator computes a figure for it.
        /// </summary>
        public void UpdateView(IОтчетСмпCalculator calculator, bool сгозВведенВручную, IПрофильОтчетаСмпManager профильОтчетаСмпManager)
        {
            panel.SuspendLayout();
            сгозLabel.Text = String.Format("Совокупный годовой объем закупок{0} (руб.):\t <i>{1}",
                сгозВведенВручную ? " (введен вручную)" : "", DecToStr(calculator?.СГОЗ()));

            var профиль = профильОтчетаСмпManager?.GetПрофильОтчетаСмп();
            foreach (var row in rows)
            {
                // a line of another profile is not asked for: its calculator keeps no breakdown for it
                var вПрофиле = профиль == null || профиль.Contains(row.Key);
                var value = вПрофиле ? Значение(calculator, row.Key) : null;
                row.Value.Visible = value.HasValue && вПрофиле;
                row.Value.Text = String.Format("{0}:\t <i>{1}", row.Key.GetDescription(), DecToStr(calculator == null ? null : value));
            }
            panel.ResumeLayout();
        }

        /// <summary>
        /// The calculator's figure for the indicator; null (no row) for the selections that have no
        /// report line of their own.
        /// </summary>
        private static decimal? Значение(IОтчетСмпCalculator c, ПоказательОтчетаСМП показатель)
        {
            Func<IОтчетСмпCalculator, decimal> f;
            switch (показатель)
            {
                case ПоказательОтчетаСМП.Оборона_2_1: f = x => x.ОбъемЗакупокДляОбороныСтраны(); break;
                case ПоказательОтчетаСМП.Кредиты_2_2: f = x => x.ОбъемУслугПоПредоставлениюКредитов(); break;
                case ПоказательОтчетаСМП.ЕП_выгружаемый_2_3: f = x => x.ОбъемЗакупокУЕдинственногоПоставщика(); break;
                case ПоказательОтчетаСМП.АтомнаяЭнергия_2_4: f = x => x.ОбъемРаботВОбластиИспользованияАтомнойЭнергии(); break;
                case ПоказательОтчетаСМП.ЗакрытыйСпособ_2_5: f = x => x.ОбъемЗакупокЗакрытымСпособом(); break;
                case ПоказательОтчетаСМП.ЛпИМедизделия_2_6: f = x => x.ОбъемЗакупокЛпИМедизделия(); break;
                case ПоказательОтчетаСМП.КосмическаяДеятельность_2_6_2025: f = x => x.ОбъемРаботПоОсуществлениюКосмическойДеятельности(); break;
                case ПоказательОтчетаСМП.НаркотическиеСредства_2_7_2025: f = x => x.ОбъемЗакупокНаркотическиеВещества(); break;
                case ПоказательОтчетаСМП.Лп_2_8_2025: f = x => x.ОбъемЗакупокЛп(); break;
                case ПоказательОтчетаСМП.Медизделия_2_9_2025: f = x => x.ОбъемЗакупокМедизделия(); break;
                case ПоказательОтчетаСМП.СМП_5: f = x => x.ОбъемЗакупокУСМП(); break;
                case ПоказательОтчетаСМП.ПривлечениеСМП_6: f = x => x.ОбъемЗакупокСПривлечениемСМП(); break;
                case ПоказательОтчетаСМП.Несостоявшиеся_Совсем_9: f = x => x.НМЦКНесостоявшиесяЗакупкиСМП_СовсемНеСостоялись(); break;
                default: return null;
            }
            return c == null ? 0m : f(c);
        }

        private static LabelControl CreateLabel()
        {
            var label = new LabelControl { AllowHtmlString = true, AutoSizeMode = LabelAutoSizeMode.Horizontal, Margin = new Padding(10, 10, 3, 3) };
            label.Appearance.Font = ValueFont;
            label.Appearance.Options.UseFont = true;
            return label;
        }

        private static String DecToStr(Decimal? value)
        {
            return value == null ? "---" : value.Value.ToString("N2");
        }
    }
}
