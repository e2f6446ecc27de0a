/*
 * Lists user notifications in a value-object grid whose two columns are built once in the
 * constructor, right after designer setup.
 */
using Costs.Domain.Закупки;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Costs.Presentation.View.ListControls
{
    public class ПользовательскоеУведомлениеListControl : DXValueObjectListControl<ПользовательскоеУведомление>, IValueObjectListView<ПользовательскоеУведомление>
    {
        private IContainer components;

        public ПользовательскоеУведомлениеListControl()
        {
            InitializeComponent();

            // The date column sorts descending by default, so the newest notification appears
            // first. The notification text column is given a width of 500.
            var builder = new ColumnBuilder<ListElement<ПользовательскоеУведомление>>()
                .Date("Дата", x => x.Element.Дата).SortByDefault(SortOrder.Descending)
                .String("Уведомление", x => x.Element.Текст).Width(500);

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
