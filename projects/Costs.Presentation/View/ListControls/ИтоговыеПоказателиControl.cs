/*
 * Shows a procurement schedule's totals per budget code, with columns for the whole amount, the
 * fiscal year, two planned years and later years. UpdateData either swaps the grid for an error
 * label or rebuilds all rows from the aggregated schedule positions. GetConfigurableObjects offers
 * only the grid for saved layout.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Costs.Domain.ПГ20;
using JetBrains.Annotations;
using Mirivex.Clr.Standard;
using Mirivex.Controls.Config;
using Mirivex.Controls.GroupList;
using Mirivex.Domain;
using Mirivex.UICommon;

namespace Costs.Presentation.View.ListControls
{
    // ReSharper disable once InconsistentNaming
    public class ИтоговыеПоказателиControl : DevExpress.XtraEditors.XtraUserControl, IConfigurableContainer
    {
        private System.ComponentModel.IContainer components;
        private Mirivex.Controls.DXGrid.DXGridView gridView;
        private DevExpress.XtraEditors.LabelControl labelControlError;

        public ИтоговыеПоказателиControl()
        {
            InitializeComponent();
            // Rows are keyed by the index UpdateData assigns. Each sum column uses two decimals
            // and group separators, so 1234567.5 shows as 1,234,567.50 in an English culture.
            gridView.Init(new ColumnBuilder<ListElement<АгрегатВРазрезеКбк>>()
                .Object("КБК", x => x.Element.КБК)
                .DecimalSumm("Всего", x => x.Element.Всего, "{0:#,0.00}")
                .DecimalSumm("Финансовый год", x => x.Element.ФинГод, "{0:#,0.00}")
                .DecimalSumm("Первый плановый год", x => x.Element.ПервыйГод, "{0:#,0.00}")
                .DecimalSumm("Второй плановый год", x => x.Element.ВторойГод, "{0:#,0.00}")
                .DecimalSumm("Последующие года", x => x.Element.ПоследующиеГода, "{0:#,0.00}")
            , x => x.Index, false, false, false);
        }

        /// <summary>
        /// Pass null when the schedule has errors. The grid is then hidden, and the label asking
        /// the user to fix the errors takes its place.
        /// </summary>
        public void UpdateData([CanBeNull] ПланГрафикЗакупок пг)
        {
            var noData = пг == null;
            labelControlError.Visible = noData;
            gridView.Visible = !noData;
            if (noData)
                return;

            // Ordinary positions and total positions are combined before aggregation, so each
            // budget-code row sums both kinds.
            var all = АгрегатПланаГрафикаЗакупокCalculator.GetВсегоПоКБК_Позиции(пг).Concat(АгрегатПланаГрафикаЗакупокCalculator.GetВсегоПоКБК_ИтоговыеПозиции(пг));
            // The running index from Select becomes the row key given to Init (x => x.Index), so
            // keys follow the order of the aggregated result.
            var res = АгрегатПланаГрафикаЗакупокCalculator
                .Агрегировать(all)
                .Select((x, i) => new ListElement<АгрегатВРазрезеКбк>(i, x));
            // The query is lazy and is only evaluated inside AddItems. EndDataUpdate sits in
            // finally so that an exception from aggregation cannot leave the grid stuck in update
            // mode.
            gridView.BeginDataUpdate();
            try
            {
                // Clearing first makes each call replace the rows, not add to the previous result.
                gridView.ClearItems();
                gridView.AddItems(res);
            }
            finally
            {
                gridView.EndDataUpdate();
            }
        }

        public IEnumerable<IConfigurable> GetConfigurableObjects()
        {
            yield return gridView;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label sits at 10,10 and measures 598x248 inside the 618x268 control, a 10-pixel
        /// inset on each side. Being anchored to all four edges, it keeps that inset when the
        /// control is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridView = new Mirivex.Controls.DXGrid.DXGridView();
            this.labelControlError = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // gridView
            // 
            this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView.FocusedRowSourceIndex = null;
            this.gridView.Location = new System.Drawing.Point(0, 0);
            this.gridView.Multiselect = false;
            this.gridView.Name = "gridView";
            this.gridView.Size = new System.Drawing.Size(618, 268);
            this.gridView.TabIndex = 0;
            this.gridView.TopBarVisible = true;
            // 
            // labelControlError
            // 
            this.labelControlError.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlError.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControlError.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this.labelControlError.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControlError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlError.Location = new System.Drawing.Point(10, 10);
            this.labelControlError.Margin = new System.Windows.Forms.Padding(10);
            this.labelControlError.Name = "labelControlError";
            this.labelControlError.Size = new System.Drawing.Size(598, 248);
            this.labelControlError.TabIndex = 1;
            this.labelControlError.Text = "Исправьте ошибки, чтобы посмотреть итоговые показатели в разрезе КБК";
            this.labelControlError.Visible = false;
            // 
            // ИтоговыеПоказателиControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControlError);
            this.Controls.Add(this.gridView);
            this.Name = "ИтоговыеПоказателиПЗControl";
            this.Size = new System.Drawing.Size(618, 268);
            this.ResumeLayout(false);
        }
    }
}
