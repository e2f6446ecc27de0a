/*
 * Lists documents attached to a procurement schedule plan, showing each one's description and file
 * name. The constructor builds both columns, draws the grid and then hides its bottom panel.
 * ShowBottomPanel passes straight through to the inner grid view, so a host can show the panel
 * again.
 */
using Costs.Domain.ПГ20;
using Mirivex.Controls.DXGrid;
using Mirivex.Controls.GroupList;
using Mirivex.UICommon;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Costs.Presentation.View.ListControls
{
    public class ПрикрепленныйДокументПланаГрафикаЗакупокListControl : DXValueObjectListControl<ПрикрепленныйДокументПланаГрафикаЗакупок>,
        IValueObjectListView<ПрикрепленныйДокументПланаГрафикаЗакупок>
    {
        private IContainer components;

        public ПрикрепленныйДокументПланаГрафикаЗакупокListControl()
        {
            InitializeComponent();

            // The name column reads Element.FileInfo.Name, so each listed document needs a
            // FileInfo for its row to display.
            var builder = new ColumnBuilder<ListElement<ПрикрепленныйДокументПланаГрафикаЗакупок>>()
                .String("Описание", x => x.Element.Description)
                .String("Имя", x => x.Element.FileInfo.Name);

            // Рисуем колончики
            InitGrid(builder, true);            
            // Set after InitGrid so the grid starts with its bottom panel hidden.
            dxGridView.ShowBottomPanel = false;
        }

        public bool ShowBottomPanel
        {
            get => this.dxGridView.ShowBottomPanel;
            set => this.dxGridView.ShowBottomPanel = value;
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
            SuspendLayout();
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "ПрикрепленныйДокументПланаГрафикаЗакупокListControl";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
