using System.Windows.Forms;
using Costs.Domain.Контракты;
using Costs.Presentation.UIMappings;
using DevExpress.XtraEditors;
using Mirivex.Controls.ControlWrappers;
using Mirivex.UICommon;

namespace Costs.Presentation.View.Controls
{
    /// <summary>
    /// VAT in one line: its value, whether the value is in roubles or in percent, and the same VAT in the other unit,
    /// worked out from the sum it is charged on (the source given to Init).
    /// </summary>
    public class РасчетНдсControl : XtraUserControl, IРасчетНдсMappingView
    {
        private readonly TextEdit значениеTextEdit = new TextEdit { Dock = DockStyle.Left, Width = 86 };
        private readonly ComboBoxEdit способComboBoxEdit = new ComboBoxEdit { Dock = DockStyle.Left, Width = 60 };
        private readonly LabelControl другаяЕдиницаLabel = new LabelControl { Dock = DockStyle.Fill, Padding = new Padding(6, 3, 0, 0) };
        private readonly EnumDataSource<Costs.Domain.Контракты.СпособРасчетаНДС> способDataSource;
        private IDataSource<decimal> сумма;

        public РасчетНдсControl()
        {
            Controls.Add(другаяЕдиницаLabel);
            Controls.Add(способComboBoxEdit);
            Controls.Add(значениеTextEdit);

            ЗначениеНДС = new DecimalDataSource(значениеTextEdit, null);
            способDataSource = new EnumDataSource<Costs.Domain.Контракты.СпособРасчетаНДС>(способComboBoxEdit, Costs.Domain.Контракты.СпособРасчетаНДС.Рубли, false);
            СпособРасчетаНДС = способDataSource.NotNull();

            ЗначениеНДС.ValueChanged += (s, e) => UpdateДругаяЕдиница();
            СпособРасчетаНДС.ValueChanged += (s, e) => UpdateДругаяЕдиница();
        }

        public int ЗначениеTextEditWidth
        {
            get => значениеTextEdit.Width;
            set => значениеTextEdit.Width = value;
        }

        /// <summary>
        /// The VAT is charged on this sum; the calculation method starts again from roubles.
        /// </summary>
        public void Init(IDataSource<decimal> сумма)
        {
            this.сумма = сумма;
            сумма.ValueChanged += (s, e) => UpdateДругаяЕдиница();
            СпособРасчетаНДС.Value = Costs.Domain.Контракты.СпособРасчетаНДС.Рубли;
            UpdateДругаяЕдиница();
        }

        public IDataSource<decimal?> ЗначениеНДС { get; }

        public IDataSource<СпособРасчетаНДС> СпособРасчетаНДС { get; }

        private void UpdateДругаяЕдиница()
        {
            if (сумма == null || !ЗначениеНДС.IsValid || ЗначениеНДС.Value == null)
            {
                другаяЕдиницаLabel.Text = "";
                return;
            }

            var ндс = new НДС { ЗначениеНДС = ЗначениеНДС.Value, СпособРасчетаНДС = СпособРасчетаНДС.Value };
            другаяЕдиницаLabel.Text = СпособРасчетаНДС.Value == Costs.Domain.Контракты.СпособРасчетаНДС.Проценты
                ? $"= {ндс.ЗначениеНДСВРублях(сумма.Value):N2} руб."
                : $"= {ндс.ЗначениеНДСВПроцентах(сумма.Value):N2} %";
        }
    }
}
