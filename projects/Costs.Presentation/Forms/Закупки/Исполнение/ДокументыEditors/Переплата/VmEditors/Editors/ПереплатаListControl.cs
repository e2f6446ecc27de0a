/*
 * Grid control listing ПереплатаGridRow items in three columns, Наименование, Сумма and Дата, each
 * read through the ListElement wrapper's Element.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;

using Mirivex.UICommon;

namespace Costs.Presentation.Forms.Закупки.Исполнение.ДокументыEditors.Переплата.VmEditors.Editors
{
    public class ПереплатаListControl : DXValueObjectListControl<ПереплатаGridRow>
    {
        private IContainer components = null;

        public ПереплатаListControl()
        {
            this.InitializeComponent();

            // Columns are built after InitializeComponent, so the designer settings such as the
            // bottom panel are already in place.
            this.InitGrid();
        }

        private void InitGrid()
        {
            var growConfigInfo = new ColumnBuilder<ListElement<ПереплатаGridRow>>()
                .Enum("Наименование", x => x.Element.Наименование)
                .Decimal("Сумма", x => x.Element.Сумма)
                .Date("Дата", x => x.Element.Дата);

            base.InitGrid(growConfigInfo, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.dxGridView.ShowBottomPanel = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.DeleteSeveralActionSupported = false;
            this.Name = "ПереплатаИВозвратПереплатыListControl";
            this.УсловноеФорматированиеVisible = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
