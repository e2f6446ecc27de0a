/*
 * Shows a selectable grid of plan-schedule positions with a year combo that offers only the two
 * planned years after the financial year; call InitГоды before reading ВыбранныйГод.
 */
using Costs.Domain.ПГ20;
using Costs.Presentation.Forms.ПланГрафик20.Позиция;
using Mirivex.Controls.GenericListView;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.ПланГрафик
{
    public partial class ПозицииПланГрафикаЗакупокКопированиеDialog : GenericListView<ПозицияПланаГрафикаЗакупок>
    {
        private int финансовыйГод;

        /// <summary>
        /// The combo index maps back to a year: with financial year 2024 and index 1, the result is
        /// 1 + 2024 + 1 = 2026.
        /// </summary>
        public int ВыбранныйГод => годComboBoxEdit.SelectedIndex + финансовыйГод + 1;

        public ПозицииПланГрафикаЗакупокКопированиеDialog()
        {
            InitializeComponent();
        }

        public void InitГоды(int финансовыйГод)
        {
            this.финансовыйГод = финансовыйГод;
            годComboBoxEdit.Properties.Items.Clear();
            годComboBoxEdit.Properties.Items.Add($"Первый плановый год ({финансовыйГод + 1})");
            годComboBoxEdit.Properties.Items.Add($"Второй плановый год ({финансовыйГод + 2})");
            годComboBoxEdit.SelectedIndex = 0;
        }
    }
}
