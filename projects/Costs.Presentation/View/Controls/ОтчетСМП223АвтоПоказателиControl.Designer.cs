namespace Costs.Presentation.View.Controls {
    partial class ОтчетСМП223АвтоПоказателиControl {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ErrorProvider errorProvider;

        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.LabelControl label_1_формула;
        private DevExpress.XtraEditors.LabelControl label_1;
        private DevExpress.XtraEditors.LabelControl label_8_формула;
        private DevExpress.XtraEditors.LabelControl label_8;
        private DevExpress.XtraEditors.LabelControl label_7_формула;
        private DevExpress.XtraEditors.LabelControl label_7;
        private DevExpress.XtraEditors.LabelControl label_6_формула;
        private DevExpress.XtraEditors.LabelControl label_6;
        private DevExpress.XtraEditors.LabelControl label_5_формула;
        private DevExpress.XtraEditors.LabelControl label_5;
        private DevExpress.XtraEditors.LabelControl label_4_формула;
        private DevExpress.XtraEditors.LabelControl label_4;
        private DevExpress.XtraEditors.LabelControl label_3_формула;
        private DevExpress.XtraEditors.LabelControl label_3;
        private DevExpress.XtraEditors.LabelControl label_2_формула;
        private DevExpress.XtraEditors.LabelControl label_2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.label_1 = new DevExpress.XtraEditors.LabelControl();
            this.label_1_формула = new DevExpress.XtraEditors.LabelControl();
            this.label_2_формула = new DevExpress.XtraEditors.LabelControl();
            this.label_2 = new DevExpress.XtraEditors.LabelControl();
            this.label_3_формула = new DevExpress.XtraEditors.LabelControl();
            this.label_3 = new DevExpress.XtraEditors.LabelControl();
            this.label_4_формула = new DevExpress.XtraEditors.LabelControl();
            this.label_4 = new DevExpress.XtraEditors.LabelControl();
            this.label_5_формула = new DevExpress.XtraEditors.LabelControl();
            this.label_5 = new DevExpress.XtraEditors.LabelControl();
            this.label_6_формула = new DevExpress.XtraEditors.LabelControl();
            this.label_6 = new DevExpress.XtraEditors.LabelControl();
            this.label_7_формула = new DevExpress.XtraEditors.LabelControl();
            this.label_7 = new DevExpress.XtraEditors.LabelControl();
            this.label_8_формула = new DevExpress.XtraEditors.LabelControl();
            this.label_8 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(474, 318);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup1";
            this.layoutControlGroup2.Size = new System.Drawing.Size(474, 318);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // label_1
            // 
            this.label_1.AllowHtmlString = true;
            this.label_1.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_1.Appearance.Options.UseFont = true;
            this.label_1.Location = new System.Drawing.Point(11, 11);
            this.label_1.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.label_1.Name = "label_1";
            this.label_1.Size = new System.Drawing.Size(167, 18);
            this.label_1.TabIndex = 0;
            this.label_1.Text = "Объем закупок у СМСП:";
            // 
            // label_1_формула
            // 
            this.label_1_формула.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_1_формула.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label_1_формула.Appearance.Options.UseFont = true;
            this.label_1_формула.Appearance.Options.UseForeColor = true;
            this.label_1_формула.Location = new System.Drawing.Point(11, 32);
            this.label_1_формула.Margin = new System.Windows.Forms.Padding(10, 5, 3, 15);
            this.label_1_формула.Name = "label_1_формула";
            this.label_1_формула.Size = new System.Drawing.Size(172, 16);
            this.label_1_формула.TabIndex = 5;
            this.label_1_формула.Text = "таб 3 + таб 5 + таб 7 + таб 9";
            // 
            // label_2_формула
            // 
            this.label_2_формула.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_2_формула.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label_2_формула.Appearance.Options.UseFont = true;
            this.label_2_формула.Appearance.Options.UseForeColor = true;
            this.label_2_формула.Location = new System.Drawing.Point(11, 94);
            this.label_2_формула.Margin = new System.Windows.Forms.Padding(10, 5, 3, 15);
            this.label_2_формула.Name = "label_2_формула";
            this.label_2_формула.Size = new System.Drawing.Size(634, 16);
            this.label_2_формула.TabIndex = 18;
            this.label_2_формула.Text = "100% * (таб 3 + таб 5 + таб 7 + таб 9) / таб 2, обязательный минимальный размер за" +
    "купок у СМСП - 25%";
            // 
            // label_2
            // 
            this.label_2.AllowHtmlString = true;
            this.label_2.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_2.Appearance.Options.UseFont = true;
            this.label_2.Location = new System.Drawing.Point(11, 73);
            this.label_2.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.label_2.Name = "label_2";
            this.label_2.Size = new System.Drawing.Size(187, 18);
            this.label_2.TabIndex = 17;
            this.label_2.Text = "Доля закупок у СМСП (%):";
            // 
            // label_3_формула
            // 
            this.label_3_формула.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_3_формула.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label_3_формула.Appearance.Options.UseFont = true;
            this.label_3_формула.Appearance.Options.UseForeColor = true;
            this.label_3_формула.Location = new System.Drawing.Point(11, 156);
            this.label_3_формула.Margin = new System.Windows.Forms.Padding(10, 5, 3, 15);
            this.label_3_формула.Name = "label_3_формула";
            this.label_3_формула.Size = new System.Drawing.Size(31, 16);
            this.label_3_формула.TabIndex = 20;
            this.label_3_формула.Text = "таб 5";
            // 
            // label_3
            // 
            this.label_3.AllowHtmlString = true;
            this.label_3.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_3.Appearance.Options.UseFont = true;
            this.label_3.Location = new System.Drawing.Point(11, 135);
            this.label_3.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.label_3.Name = "label_3";
            this.label_3.Size = new System.Drawing.Size(332, 18);
            this.label_3.TabIndex = 19;
            this.label_3.Text = "Объем закупок у СМСП, среди закупок у СМСП:";
            // 
            // label_4_формула
            // 
            this.label_4_формула.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_4_формула.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label_4_формула.Appearance.Options.UseFont = true;
            this.label_4_формула.Appearance.Options.UseForeColor = true;
            this.label_4_формула.Location = new System.Drawing.Point(11, 218);
            this.label_4_формула.Margin = new System.Windows.Forms.Padding(10, 5, 3, 15);
            this.label_4_формула.Name = "label_4_формула";
            this.label_4_формула.Size = new System.Drawing.Size(628, 16);
            this.label_4_формула.TabIndex = 22;
            this.label_4_формула.Text = "100% * (таб 5) / таб 2, обязательный минимальный размер закупок у СМСП среди зако" +
    "пок у СМСП - 20%";
            // 
            // label_4
            // 
            this.label_4.AllowHtmlString = true;
            this.label_4.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_4.Appearance.Options.UseFont = true;
            this.label_4.Location = new System.Drawing.Point(11, 197);
            this.label_4.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.label_4.Name = "label_4";
            this.label_4.Size = new System.Drawing.Size(352, 18);
            this.label_4.TabIndex = 21;
            this.label_4.Text = "Доля закупок у СМСП, среди закупок у СМСП (%):";
            // 
            // label_5_формула
            // 
            this.label_5_формула.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_5_формула.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label_5_формула.Appearance.Options.UseFont = true;
            this.label_5_формула.Appearance.Options.UseForeColor = true;
            this.label_5_формула.Location = new System.Drawing.Point(11, 280);
            this.label_5_формула.Margin = new System.Windows.Forms.Padding(10, 5, 3, 15);
            this.label_5_формула.Name = "label_5_формула";
            this.label_5_формула.Size = new System.Drawing.Size(179, 16);
            this.label_5_формула.TabIndex = 24;
            this.label_5_формула.Text = "таб 4 + таб 6 + таб 8 + таб 10\r\n";
            // 
            // label_5
            // 
            this.label_5.AllowHtmlString = true;
            this.label_5.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_5.Appearance.Options.UseFont = true;
            this.label_5.Location = new System.Drawing.Point(11, 259);
            this.label_5.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.label_5.Name = "label_5";
            this.label_5.Size = new System.Drawing.Size(256, 18);
            this.label_5.TabIndex = 23;
            this.label_5.Text = "Объем закупок у микропредприятий:\r\n";
            // 
            // label_6_формула
            // 
            this.label_6_формула.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_6_формула.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label_6_формула.Appearance.Options.UseFont = true;
            this.label_6_формула.Appearance.Options.UseForeColor = true;
            this.label_6_формула.Location = new System.Drawing.Point(11, 342);
            this.label_6_формула.Margin = new System.Windows.Forms.Padding(10, 5, 3, 15);
            this.label_6_формула.Name = "label_6_формула";
            this.label_6_формула.Size = new System.Drawing.Size(282, 16);
            this.label_6_формула.TabIndex = 26;
            this.label_6_формула.Text = "100% * (таб 4 + таб 6 + таб 8 + таб 10) / таб 2";
            // 
            // label_6
            // 
            this.label_6.AllowHtmlString = true;
            this.label_6.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_6.Appearance.Options.UseFont = true;
            this.label_6.Location = new System.Drawing.Point(11, 321);
            this.label_6.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.label_6.Name = "label_6";
            this.label_6.Size = new System.Drawing.Size(276, 18);
            this.label_6.TabIndex = 25;
            this.label_6.Text = "Доля закупок у микропредприятий (%):";
            // 
            // label_7_формула
            // 
            this.label_7_формула.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_7_формула.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label_7_формула.Appearance.Options.UseFont = true;
            this.label_7_формула.Appearance.Options.UseForeColor = true;
            this.label_7_формула.Location = new System.Drawing.Point(11, 404);
            this.label_7_формула.Margin = new System.Windows.Forms.Padding(10, 5, 3, 15);
            this.label_7_формула.Name = "label_7_формула";
            this.label_7_формула.Size = new System.Drawing.Size(31, 16);
            this.label_7_формула.TabIndex = 28;
            this.label_7_формула.Text = "таб 6";
            // 
            // label_7
            // 
            this.label_7.AllowHtmlString = true;
            this.label_7.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_7.Appearance.Options.UseFont = true;
            this.label_7.Location = new System.Drawing.Point(11, 383);
            this.label_7.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.label_7.Name = "label_7";
            this.label_7.Size = new System.Drawing.Size(421, 18);
            this.label_7.TabIndex = 27;
            this.label_7.Text = "Объем закупок у микропредприятий, среди закупок у СМСП:";
            // 
            // label_8_формула
            // 
            this.label_8_формула.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_8_формула.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.label_8_формула.Appearance.Options.UseFont = true;
            this.label_8_формула.Appearance.Options.UseForeColor = true;
            this.label_8_формула.Location = new System.Drawing.Point(11, 466);
            this.label_8_формула.Margin = new System.Windows.Forms.Padding(10, 5, 3, 15);
            this.label_8_формула.Name = "label_8_формула";
            this.label_8_формула.Size = new System.Drawing.Size(134, 16);
            this.label_8_формула.TabIndex = 30;
            this.label_8_формула.Text = "100% * (таб 6) / таб 2";
            // 
            // label_8
            // 
            this.label_8.AllowHtmlString = true;
            this.label_8.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_8.Appearance.Options.UseFont = true;
            this.label_8.Location = new System.Drawing.Point(11, 445);
            this.label_8.Margin = new System.Windows.Forms.Padding(10, 10, 3, 3);
            this.label_8.Name = "label_8";
            this.label_8.Size = new System.Drawing.Size(441, 18);
            this.label_8.TabIndex = 29;
            this.label_8.Text = "Доля закупок у микропредприятий, среди закупок у СМСП (%):";
            // 
            // ОтчетСМП223АвтоПоказателиControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.label_8_формула);
            this.Controls.Add(this.label_8);
            this.Controls.Add(this.label_7_формула);
            this.Controls.Add(this.label_7);
            this.Controls.Add(this.label_6_формула);
            this.Controls.Add(this.label_6);
            this.Controls.Add(this.label_5_формула);
            this.Controls.Add(this.label_5);
            this.Controls.Add(this.label_4_формула);
            this.Controls.Add(this.label_4);
            this.Controls.Add(this.label_3_формула);
            this.Controls.Add(this.label_3);
            this.Controls.Add(this.label_2_формула);
            this.Controls.Add(this.label_2);
            this.Controls.Add(this.label_1_формула);
            this.Controls.Add(this.label_1);
            this.errorProvider.SetIconAlignment(this, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.MinimumSize = new System.Drawing.Size(362, 48);
            this.Name = "ОтчетСМП223АвтоПоказателиControl";
            this.Padding = new System.Windows.Forms.Padding(1, 1, 0, 3);
            this.Size = new System.Drawing.Size(894, 761);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
