/*
 * Grid of ПоказательКритерияОценкиРасходов items with name, significance and additional info. The
 * constructor creates the presenter, then the columns. DataSource exposes the presenter's
 * CollectionDataSource.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Закупки.КритерииОценки;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Стоимостной
{
    internal class ПоказательКритерияОценкиРасходовListControl : DXValueObjectListControl<ПоказательКритерияОценкиРасходов>
    {
        private readonly ПоказательКритерияОценкиРасходовListEditor listEditor;

        public IDataSource<ICollection<ПоказательКритерияОценкиРасходов>> DataSource => listEditor.CollectionDataSource;

        public ПоказательКритерияОценкиРасходовListControl()
        {
            listEditor = new ПоказательКритерияОценкиРасходовListEditor(this);
            InitColumns();
        }

        private void InitColumns()
        {
            InitGrid(
                new ColumnBuilder<ListElement<ПоказательКритерияОценкиРасходов>>()
                    .String("Наименование показателя критерия оценки расходов", x => x.Element.Наименование).Width(300)
                    .Decimal("Значимость показателя", x => x.Element.ЗначимостьПоказателя, "{0:#,0.00}")
                    .String("Дополнительно", x => x.Element.ДопИнфо),
                true);
        }
    }
}
