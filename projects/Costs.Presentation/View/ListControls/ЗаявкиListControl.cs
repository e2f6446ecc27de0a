using Costs.Domain.Закупки;
using Costs.Domain.Справочники;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.Domain;
using Mirivex.Presentation;
using Mirivex.UICommon;
using System.ComponentModel;
using System.Windows.Forms;

namespace Costs.Presentation.View.ListControls
{
    /// <summary>
    /// The bids of a purchase on its "Проведение закупки" page: participant, number of bids, amount, status
    /// and note. A changed supplier redraws the rows, since the participant column shows the supplier.
    /// </summary>
    public class ЗаявкиListControl : DXValueObjectListControl<ИнформацияОЗаявках>, IValueObjectListView<ИнформацияОЗаявках>,
        IBusEventListener<EntityChangedEventArgs<Поставщик>>
    {
        private IContainer components;

        public ЗаявкиListControl()
        {
            InitializeComponent();

            var builder = new ColumnBuilder<ListElement<ИнформацияОЗаявках>>()
                .String("Участник", x => x.Element.ОписаниеУчастников).Width(300)
                .Int("Количество заявок", x => x.Element.КоличествоЗаявок)
                .Decimal("Сумма", x => x.Element.Сумма)
                .Enum("Статус", x => x.Element.Статус)
                .String("Примечание", x => x.Element.Примечание);

            InitGrid(builder, true);
        }

        public void Handle(EntityChangedEventArgs<Поставщик> e)
        {
            RefreshGrid();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }
    }
}
