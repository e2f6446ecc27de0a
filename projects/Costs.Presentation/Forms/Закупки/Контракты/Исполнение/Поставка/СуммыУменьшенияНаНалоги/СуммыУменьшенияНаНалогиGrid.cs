/*
 * Shows tax reduction amounts in an editable grid: the constructor wraps the designer's grid view
 * in a presenter and declares its columns, and callers read or bind the collection through
 * DataSource.
 */
using DevExpress.XtraEditors;

using Mirivex.Controls.EditableDxGrid;
using Mirivex.UICommon;

using Costs.Domain.Контракты.Исполнение;

namespace Costs.Presentation.Forms.Закупки.Контракты.Исполнение.Поставка.СуммыУменьшенияНаНалоги
{
    public partial class СуммыУменьшенияНаНалогиGrid : XtraUserControl
    {
        private readonly EditableObjectListPresenter<СуммаУменьшенияНаНалог> gridPresenter;

        /// <summary>
        /// DataSource returns the presenter itself, so a collection set here goes straight to the
        /// grid that the presenter drives.
        /// </summary>
        public IDataSource<System.Collections.Generic.ICollection<СуммаУменьшенияНаНалог>> DataSource => gridPresenter;

        public СуммыУменьшенияНаНалогиGrid()
        {
            // This must run first, because the presenter created below needs editableDXGridView to
            // exist.
            this.InitializeComponent();

            // Rows are matched by Id rather than by their position in the grid.
            this.gridPresenter = new EditableObjectListPresenter<СуммаУменьшенияНаНалог>(this.editableDXGridView, x => x.Id);

            // Tax type and amount are required; the free-text column for other taxes and
            // contributions is optional. No caption function is passed for the enum column.
            this.gridPresenter.Enum<КодВидаДокументаНалога>("Вид документа", x => x.Налог)
                              .NotNull()
                              .WidthByDefault(250)
                              .Decimal("Сумма", x => x.Сумма)
                              .NotNull()
                              .String("Информация в случае других налогов и взносов", x => x.ДругиеНалогиИВзносы)
                              .WidthByDefault(400);
        }
    }
}
