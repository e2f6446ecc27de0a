/*
 * Edits one penalty payment, an amount in roubles plus the supporting document, and exposes both
 * to the mapping layer as data sources over the inner controls.
 */
using System.Windows.Forms;
using Costs.Domain.Контракты;
using Costs.Presentation.UIMappings;
using JetBrains.Annotations;
using Mirivex.Controls.ControlWrappers;
using Mirivex.Presentation.Mapping;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение
{
    public partial class ОплатаНеустойкиControl : UserControl, IОплатаНеустойкиMappingView
    {
        public ОплатаНеустойкиControl()
        {
            InitializeComponent();

            // NotNull turns the box into a plain decimal source, so mapping code never receives a
            // null amount.
            Amount = new DecimalDataSource(dtbAmount, true).NotNull();
            ДокументОНеустойке = new ДокументОНеустойкеViewToDataSourceAdapter(_документОНеустойкеControlMain);
        }

        public IDataSource<ДокументОНеустойке> ДокументОНеустойке { get; private set; }
        public IDataSource<decimal> Amount { get; private set; }
    }
}
