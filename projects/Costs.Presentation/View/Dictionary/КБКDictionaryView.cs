/*
 * Lists budget classification codes in a grid with code, expenditure kind, name and relevance
 * columns; relevance is the GetDescription text of ТипКБК. The expenditure-kind cell is resolved
 * per row through the ВидРасходаService given to the constructor.
 */
using System;
using System.Linq.Expressions;
using Mirivex.Controls;
using Mirivex.Controls.GroupList;
using Costs.Domain.ReadonlyСправочники;
using Costs.Domain;
using Mirivex.Clr.Standard;

namespace Costs.Presentation.View.Dictionary
{
    public class КБКDictionaryView : SimpleDxGridDictionaryView<Domain.КБК>
    {
        /// <summary>
        /// Used on every row's render by GetВидРасхода.
        /// </summary>
        private readonly ВидРасходаService _видРасходаService;
        private System.ComponentModel.IContainer components;

        public КБКDictionaryView(ВидРасходаService видРасходаService)
        {
            InitializeComponent();
            _видРасходаService = видРасходаService;
        }

        protected override ColumnBuilder<Domain.КБК> CreateColumnBuilder()
        {
            return new ColumnBuilder<Domain.КБК>()
                .Object("КБК", x => x.Код)
                .StringFunc("Вид расхода", GetВидРасхода)
                .String("Название", x => x.Название)
                .String("Актуальность", x => x.ТипКБК.GetDescription())
                ;
        }

        /// <summary>
        /// Looks up the row's ВидРасхода in the service and shows its ToString text; when the
        /// service returns null the cell shows an empty string instead of failing.
        /// </summary>
        private string GetВидРасхода(Domain.КБК кбк)
        {
            var видРасхода = _видРасходаService.GetЭлемент(кбк.ВидРасхода);
            return видРасхода?.ToString() ?? string.Empty;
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

            pGridView.Size = new System.Drawing.Size(576, 291);

            panelControl1.Size = new System.Drawing.Size(580, 295);

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(584, 362);
            MinimumSize = new System.Drawing.Size(500, 400);
            Name = "КБКDictionaryView";
            Text = "КБК";
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)contextMenuStrip).EndInit();
            ResumeLayout(false);
        }
    }
}
