using Costs.Domain.ПГ20;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;
using System.ComponentModel;
using System.Windows.Forms;

namespace Costs.Presentation.View.ListControls
{
    /// <summary>
    /// Список особых закупок плана-графика одного типа (вкладки итоговых позиций плана-графика).
    /// </summary>
    public interface IОсобыеЗакупкиListControl : IValueObjectListView<ОсобаяЗакупкаПланаГрафикаЗакупок>
    {
    }

    public class ОсобыеЗакупкиListControl : DXValueObjectListControl<ОсобаяЗакупкаПланаГрафикаЗакупок>, IОсобыеЗакупкиListControl
    {
        private IContainer components;

        public ОсобыеЗакупкиListControl()
        {
            InitializeComponent();

            var builder = new ColumnBuilder<ListElement<ОсобаяЗакупкаПланаГрафикаЗакупок>>()
                .Int("Номер", x => x.Element.Номер).SortByDefault(SortOrder.Ascending)
                .String("Реестровый номер", x => x.Element.РеестровыйНомер)
                .String("ИКЗ", x => x.Element.Икз)
                .String("Наименование объекта закупки", x => x.Element.НаименованиеОбъектаЗакупки).Width(400)
                .Int("Год размещения извещения", x => x.Element.ГодРазмещенияИзвещения);

            InitGrid(builder, true);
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
