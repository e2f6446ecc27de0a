#region

using System.ComponentModel;
using System.Windows.Forms;
using Mirivex.Controls.Utility;
using Mirivex.UICommon;

#endregion

namespace Mirivex.Controls.GridViewAggregator {
    partial class AggregatorView {
        private IContainer components = null;
        private SplitContainer splitContainer1;
        private PEGridView gvAggregate;
        private AggregatorChartView aggregatorChart1;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gvAggregate = new PEGridView();
            this.aggregatorChart1 = new Mirivex.Controls.GridViewAggregator.AggregatorChartView();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gvAggregate);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.aggregatorChart1);
            this.splitContainer1.Size = new System.Drawing.Size(400, 300);
            this.splitContainer1.SplitterDistance = 148;
            this.splitContainer1.TabIndex = 2;
            // 
            // gvAggregate
            // 
            this.gvAggregate.AlternatingRowColor = null;
            this.gvAggregate.ConfigAttributeName = null;
            this.gvAggregate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvAggregate.GroupSectionBrush = null;
            this.gvAggregate.GroupSectionTextBrush = null;
            this.gvAggregate.Location = new System.Drawing.Point(0, 0);
            this.gvAggregate.Margin = new System.Windows.Forms.Padding(0);
            this.gvAggregate.MultiSelect = true;
            this.gvAggregate.Name = "gvAggregate";
            this.gvAggregate.OlapMode = false;
            this.gvAggregate.RowTextColorItemAccessor = null;
            this.gvAggregate.ShowColumnsSection = true;
            this.gvAggregate.ShowCustomizeSection = false;
            this.gvAggregate.Size = new System.Drawing.Size(400, 148);
            this.gvAggregate.TabIndex = 4;
            // 
            // aggregatorChart1
            // 
            this.aggregatorChart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aggregatorChart1.Location = new System.Drawing.Point(0, 0);
            this.aggregatorChart1.Name = "aggregatorChart1";
            this.aggregatorChart1.Size = new System.Drawing.Size(400, 148);
            this.aggregatorChart1.TabIndex = 0;
            // 
            // AggregatorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "AggregatorView";
            this.Size = new System.Drawing.Size(400, 300);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
