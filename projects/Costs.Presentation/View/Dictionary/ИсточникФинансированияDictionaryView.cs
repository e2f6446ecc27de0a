/*
 * Displays funding sources in a grid with a name column and a budget-kind column, which shows the
 * text GetDescription returns for ВидБюджета rather than the raw value. InitializeComponent sizes
 * the inherited grid and panel and sets the window title and minimum size.
 */
using System;
using System.Linq.Expressions;
using Mirivex.Controls;
using Mirivex.Controls.GroupList;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.View.Dictionary
{
    public class ИсточникФинансированияDictionaryView : SimpleDxGridDictionaryView<Domain.ИсточникФинансирования>
    {
        private System.ComponentModel.IContainer components;

        public ИсточникФинансированияDictionaryView()
        {
            InitializeComponent();
        }

        protected sealed override ColumnBuilder<Domain.ИсточникФинансирования> CreateColumnBuilder()
        {
            return new ColumnBuilder<Domain.ИсточникФинансирования>()
                .String("Наименование", x => x.Наименование)
                .Object("Вид бюджета", x => x.ВидБюджета.GetDescription());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)contextMenuStrip).BeginInit();
            SuspendLayout();

            pGridView.Size = new System.Drawing.Size(541, 358);

            panelControl1.Size = new System.Drawing.Size(545, 362);

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(549, 429);
            MinimumSize = new System.Drawing.Size(565, 468);
            Name = "ИсточникФинансированияDictionaryView";
            Text = "Источники финансирования";
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)contextMenuStrip).EndInit();
            ResumeLayout(false);
        }
    }
}
