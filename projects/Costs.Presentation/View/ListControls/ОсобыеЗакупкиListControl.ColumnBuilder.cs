using Costs.Domain.ПГ20;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;
using System.Windows.Forms;

namespace Costs.Presentation.View.ListControls
{
    /// <summary>
    /// Список особых закупок плана-графика одного типа (вкладки итоговых позиций плана-графика).
    /// </summary>
    public interface IОсобыеЗакупкиListControl : IValueObjectListView<ОсобаяЗакупкаПланаГрафикаЗакупок>
    {
    }

    public partial class ОсобыеЗакупкиListControl
    {
        /// <summary>
        /// Колонки списка; Init строит их до того, как у сетки появятся колонки.
        /// </summary>
        private ColumnBuilder<ListElement<ОсобаяЗакупкаПланаГрафикаЗакупок>> GetColumnBuilder(IDataSource<int> год, Infrastructure.Настройки.IModuleSettings settings)
        {
            return new ColumnBuilder<ListElement<ОсобаяЗакупкаПланаГрафикаЗакупок>>()
                .Int("Номер", x => x.Element.Номер).SortByDefault(SortOrder.Ascending)
                .String("Реестровый номер", x => x.Element.РеестровыйНомер)
                .String("ИКЗ", x => x.Element.Икз)
                .String("Наименование объекта закупки", x => x.Element.НаименованиеОбъектаЗакупки).Width(400)
                .Int("Год размещения извещения", x => x.Element.ГодРазмещенияИзвещения);
        }
    }
}
