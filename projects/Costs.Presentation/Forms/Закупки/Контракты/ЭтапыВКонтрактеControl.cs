/*
 * User control hosting the editable grid of contract execution stages.
 */
using Mirivex.Controls;

namespace Costs.Presentation.Forms.Закупки.Контракты
{
    public partial class ЭтапыВКонтрактеControl : UserControlBase
    {
        public ЭтапыВКонтрактеControl()
        {
            InitializeComponent();
        }
    }
}
