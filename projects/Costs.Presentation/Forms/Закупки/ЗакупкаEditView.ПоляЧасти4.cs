using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Costs.Controls;
using Costs.Presentation;
using DevExpress.XtraEditors;
using Mirivex.Controls.ControlWrappers.DateTimeWrappers;

namespace Costs.Forms.Закупки
{
    // ЗакупкаEditView.4.cs binds five members that no designer part of this card lays out: they stand here in their
    // plainest form and are not shown on the card (an empty customer-information block, empty auto-complete
    // containers, the start date of the management-decision reporting and the field that reads "Да" once it is set).
    public partial class ЗакупкаEditView
    {
        private readonly ИнформацияЗаказчикомBlock ИнформацияЗаказчиком = new ИнформацияЗаказчикомBlock();
        private readonly IAutoCompleteDataSourceContainer этапИсполненияAutoCompleteDataSourceContainer = new AutoCompleteDataSources();
        private readonly НННBlock НННControl = new НННBlock();
        private readonly TextEdit textEditЗакупкаПроисходитИзЗакупкиЗаСчетСредствОрганизаций = new TextEdit();
        private readonly DateTimeDataSource ДатаНачала_ОтчетностьЗаВыполнениеУправленческогоРешения = new DateTimeDataSource(new DateEdit());

        private class ИнформацияЗаказчикомBlock
        {
            public IUIFactory Ui { get; private set; }

            public void Init(IUIFactory ui)
            {
                Ui = ui;
            }
        }

        private class НННBlock
        {
            public readonly IAutoCompleteDataSourceContainer НННContainer = new AutoCompleteDataSources();
        }

        private class AutoCompleteDataSources : IAutoCompleteDataSourceContainer
        {
            public IEnumerator<IAutoCompleteDataSource> GetEnumerator()
            {
                return Enumerable.Empty<IAutoCompleteDataSource>().GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }
        }
    }
}
