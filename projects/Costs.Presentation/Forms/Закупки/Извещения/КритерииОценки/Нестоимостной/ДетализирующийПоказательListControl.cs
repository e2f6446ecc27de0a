/*
 * Grid of ДетализирующийПоказатель items showing name and significance. Its presenter is created
 * in the constructor, and the presenter's CollectionDataSource is exposed as DataSource.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Закупки.КритерииОценки;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Нестоимостной
{
    internal class ДетализирующийПоказательListControl : DXValueObjectListControl<ДетализирующийПоказатель>
    {
        private readonly ДетализирующийПоказательListEditor listEditor;

        public IDataSource<ICollection<ДетализирующийПоказатель>> DataSource => listEditor.CollectionDataSource;

        public ДетализирующийПоказательListControl()
        {
            // The editor receives this control, so it is created before the columns are set up.
            listEditor = new ДетализирующийПоказательListEditor(this);
            InitColumns();
        }

        private void InitColumns()
        {
            // The "{0:#,0.00}" format shows two decimals with group separators, for example 1234.5
            // as 1,234.50 in a culture that groups with commas.
            InitGrid(
                new ColumnBuilder<ListElement<ДетализирующийПоказатель>>()
                    .String("Наименование показателя", x => x.Element.НаименованиеПоказателя)
                    .Decimal("Значимость показателя", x => x.Element.ЗначимостьПоказателя, "{0:#,0.00}"),
                true);
        }
    }
}
