/*
 * A grid of criterion rows whose add button acts as a drop-down offering a cost or a non-cost
 * criterion. Each choice does nothing here but raise its own event with null arguments. The row
 * collection comes from the list editor built over this control, and Init creates the columns.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Costs.Domain.Закупки.КритерииОценки;
using DevExpress.XtraBars;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки
{
    internal class КонкурсКритерииОценкиListControl : DXValueObjectListControl<КритерийОценкиViewModel>
    {
        readonly КритерииОценкиListEditor listEditor;

        public event System.EventHandler AddСтоимостнойClicked;
        public event System.EventHandler AddНестоимостнойClicked;

        public IDataSource<ICollection<КритерийОценкиViewModel>> DataSource
        {
            get { return listEditor.CollectionDataSource; }
        }

        public КонкурсКритерииОценкиListControl()
        {
            addButton.ActAsDropDown = true;

            CreateAddSubItem(0, "Стоимостной критерий").ItemClick += delegate { AddСтоимостнойClicked.InvokeHandler(this, null); };
            CreateAddSubItem(0, "Нестоимостной критерий").ItemClick += delegate { AddНестоимостнойClicked.InvokeHandler(this, null); };

            // DataSource reads listEditor, so it is usable only once this line has run.
            listEditor = new КритерииОценкиListEditor(this);
        }

        public void Init(IUIFactory uIFactory)
        {
            InitColumns();
        }

        void InitColumns()
        {
            // There are six columns: type, name and extra information as text, then the overall,
            // up-to-25% and from-25% weights as decimals. The format "{0:#,0.00}" shows 1234.5 as
            // 1,234.50 under comma grouping, and 0 as 0.00.
            var cb = new ColumnBuilder<ListElement<КритерийОценкиViewModel>>()
                .String("Тип критерия", x => x.Element.ТипКритерия)
                .String("Наименование критерия", x => x.Element.НаименованиеКритерия).Width(500)
                .String("Дополнительно", x => x.Element.ДопИнфо).Width(500)
                .Decimal("Значимость критерия", x => x.Element.ЗначимостьКритерия, "{0:#,0.00}")
                .Decimal("Значимость до 25%", x => x.Element.ЗначимостьКритерияДо25, "{0:#,0.00}")
                .Decimal(" Значимость от 25%", x => x.Element.ЗначимостьКритерияОт25, "{0:#,0.00}");

            InitGrid(cb, true);
        }
    }
}
