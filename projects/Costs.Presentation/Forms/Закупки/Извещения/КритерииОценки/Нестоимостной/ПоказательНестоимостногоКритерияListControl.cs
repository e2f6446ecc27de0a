/*
 * Grid for ПоказательНестоимостногоКритерияОценкиКонкурс items whose two enum columns can be
 * hidden. The constructor builds every column visible. SetMode passes the same two flags both to
 * the presenter, which hands them to each form it opens later, and to the column set, which it
 * rebuilds.
 */
using System;
using System.Collections.Generic;
using Costs.Domain.Закупки.КритерииОценки;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Нестоимостной
{
    internal class ПоказательНестоимостногоКритерияListControl : DXValueObjectListControl<ПоказательНестоимостногоКритерияОценкиКонкурс>
    {
        private ПоказательНестоимостногоКритерияListEditor listEditor;

        /// <summary>
        /// Reads through to the presenter, so the field must already be assigned, which the
        /// constructor does first.
        /// </summary>
        public IDataSource<ICollection<ПоказательНестоимостногоКритерияОценкиКонкурс>> DataSource => listEditor.CollectionDataSource;

        public ПоказательНестоимостногоКритерияListControl()
        {
            listEditor = new ПоказательНестоимостногоКритерияListEditor(this);
            InitColumns();
        }

        /// <summary>
        /// Both steps use the same arguments, so the grid and later editor forms show the same
        /// fields. For example, SetMode(true, false) hides the КвалификацияУчастников column, and
        /// forms created afterwards get false as their second flag.
        /// </summary>
        public void SetMode(bool характеристикаОбъектаЗакупкиVisible, bool квалификацияУчастниковЗакупкиVisible)
        {
            listEditor.SetMode(характеристикаОбъектаЗакупкиVisible, квалификацияУчастниковЗакупкиVisible);
            InitColumns(характеристикаОбъектаЗакупкиVisible, квалификацияУчастниковЗакупкиVisible);
        }

        /// <summary>
        /// The defaults of true match the constructor's argument-free call; ShowIf drops a column
        /// when its flag is false.
        /// </summary>
        private void InitColumns(bool характеристикаОбъектаЗакупкиVisible = true, bool квалификацияУчастниковЗакупкиVisible = true)
        {
            InitGrid(
                new ColumnBuilder<ListElement<ПоказательНестоимостногоКритерияОценкиКонкурс>>()
                    .Decimal("Значимость показателя", x => x.Element.ЗначимостьПоказателя, "{0:#,0.00}")
                    .Enum("Характеристика объекта закупки", x => x.Element.ХарактеристикаОбъектаЗакупки).Width(200).ShowIf(характеристикаОбъектаЗакупкиVisible)
                    .Enum("Квалификация участников закупки", x => x.Element.КвалификацияУчастников).Width(200).ShowIf(квалификацияУчастниковЗакупкиVisible)
                    .String("Дополнительно", x => x.Element.ДопИнфо),
                true);
        }
    }
}
