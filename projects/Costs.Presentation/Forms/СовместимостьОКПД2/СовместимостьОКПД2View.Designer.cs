using System;
using System.Windows.Forms;
using Mirivex.Controls;
using Mirivex.Controls.ControlWrappers;

namespace Costs.Presentation.Forms.СовместимостьОКПД2
{
    partial class СовместимостьОКПД2View
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(СовместимостьОКПД2View));
            this.extraButtonsPanel = new DevExpress.XtraEditors.PanelControl();
            btnNmck = new DevExpress.XtraEditors.SimpleButton();
            label1 = new System.Windows.Forms.Label();
            hintButton1 = new HintButton();
            btnReport = new DevExpress.XtraEditors.SimpleButton();
            btnExit = new DevExpress.XtraEditors.SimpleButton();
            спецификацияПозицииНацРежимListControl = new СпецификацияПозицииНацРежимListControl();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            нацпроектCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.extraButtonsPanel)).BeginInit();
            this.extraButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.нацпроектCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // extraButtonsPanel
            // 
            this.extraButtonsPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.extraButtonsPanel.Controls.Add(btnNmck);
            this.extraButtonsPanel.Controls.Add(label1);
            this.extraButtonsPanel.Controls.Add(hintButton1);
            this.extraButtonsPanel.Controls.Add(btnReport);
            this.extraButtonsPanel.Controls.Add(btnExit);
            this.extraButtonsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.extraButtonsPanel.Location = new System.Drawing.Point(0, 408);
            this.extraButtonsPanel.Name = "extraButtonsPanel";
            this.extraButtonsPanel.Size = new System.Drawing.Size(800, 42);
            this.extraButtonsPanel.TabIndex = 1;
            // 
            // btnNmck
            // 
            btnNmck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnNmck.Enabled = false;
            btnNmck.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.calculatenow_16x16;
            btnNmck.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnNmck.Location = new System.Drawing.Point(305, 6);
            btnNmck.Name = "btnNmck";
            btnNmck.Size = new System.Drawing.Size(233, 31);
            btnNmck.TabIndex = 24;
            btnNmck.Text = "Поделить закупку и рассчитать НМЦК";
            // 
            // label1
            // 
            label1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(32, 15);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(140, 13);
            label1.TabIndex = 23;
            label1.Text = "Список НПА для проверки";
            // 
            // hintButton1
            // 
            hintButton1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            hintButton1.BackgroundImage = (System.Drawing.Image)resources.GetObject("hintButton1.BackgroundImage");
            hintButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            hintButton1.Location = new System.Drawing.Point(12, 11);
            hintButton1.MaximumSize = new System.Drawing.Size(22, 22);
            hintButton1.MinimumSize = new System.Drawing.Size(22, 22);
            hintButton1.Name = "hintButton1";
            hintButton1.Size = new System.Drawing.Size(22, 22);
            hintButton1.SuperTip = null;
            hintButton1.TabIndex = 22;
            // 
            // btnReport
            // 
            btnReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnReport.ImageOptions.Image = global::Costs.Presentation.Properties.Resources.apply_16x16;
            btnReport.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnReport.Location = new System.Drawing.Point(544, 6);
            btnReport.Name = "btnReport";
            btnReport.Size = new System.Drawing.Size(159, 31);
            btnReport.TabIndex = 21;
            btnReport.Text = "Сформировать отчет";
            btnReport.Click += this.btnNationalMode_Click;
            // 
            // btnExit
            // 
            btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnExit.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnExit.ImageOptions.Image");
            btnExit.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnExit.Location = new System.Drawing.Point(709, 6);
            btnExit.Name = "btnExit";
            btnExit.Size = new System.Drawing.Size(88, 31);
            btnExit.TabIndex = 20;
            btnExit.Text = "Закрыть";
            btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // спецификацияПозицииНацРежимListControl
            // 
            this.спецификацияПозицииНацРежимListControl.Dock = DockStyle.Fill;
            this.спецификацияПозицииНацРежимListControl.Location = new System.Drawing.Point(0, 24);
            this.спецификацияПозицииНацРежимListControl.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.спецификацияПозицииНацРежимListControl.MinimumSize = new System.Drawing.Size(303, 65);
            this.спецификацияПозицииНацРежимListControl.Name = "спецификацияПозицииНацРежимListControl";
            this.спецификацияПозицииНацРежимListControl.RowAutoHeight = true;
            this.спецификацияПозицииНацРежимListControl.ShowGroupPanel = false;
            this.спецификацияПозицииНацРежимListControl.Size = new System.Drawing.Size(800, 384);
            this.спецификацияПозицииНацРежимListControl.TabIndex = 4;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(нацпроектCheckEdit);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(800, 24);
            panelControl1.TabIndex = 5;
            // 
            // нацпроектCheckEdit
            // 
            нацпроектCheckEdit.Location = new System.Drawing.Point(3, 2);
            нацпроектCheckEdit.Name = "нацпроектCheckEdit";
            нацпроектCheckEdit.Properties.Caption = "Закупка по нац. проекту";
            нацпроектCheckEdit.Size = new System.Drawing.Size(307, 19);
            нацпроектCheckEdit.TabIndex = 0;
            // 
            // СовместимостьОКПД2View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.спецификацияПозицииНацРежимListControl);
            this.Controls.Add(panelControl1);
            this.Controls.Add(this.extraButtonsPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(816, 489);
            this.Name = "СовместимостьОКПД2View";
            this.Text = "Проверка на совместимость";
            ((System.ComponentModel.ISupportInitialize)(this.extraButtonsPanel)).EndInit();
            this.extraButtonsPanel.ResumeLayout(false);
            this.extraButtonsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.нацпроектCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl extraButtonsPanel;
        private СпецификацияПозицииНацРежимListControl спецификацияПозицииНацРежимListControl;
        private DevExpress.XtraEditors.SimpleButton btnReport;
        private DevExpress.XtraEditors.SimpleButton btnExit;
        private HintButton hintButton1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit нацпроектCheckEdit;
        private DevExpress.XtraEditors.SimpleButton btnNmck;
    }
}
