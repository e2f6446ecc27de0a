namespace Costs.Presentation.Forms.Закупки.МестоПоставки
{
    partial class МестоПоставкиListControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraEditors.SimpleButton simpleButtonДобавитьМестоПоставки;
        private DevExpress.XtraLayout.LayoutControlGroup rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private МестоПоставкиScrollableControl местоПоставкиScrollableControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButtonДобавитьМестоПоставки = new DevExpress.XtraEditors.SimpleButton();
            this.rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.местоПоставкиScrollableControl = new МестоПоставкиScrollableControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).BeginInit();
            this.layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl
            // 
            this.layoutControl.AutoScroll = false;
            this.layoutControl.Controls.Add(this.местоПоставкиScrollableControl);
            this.layoutControl.Controls.Add(this.simpleButtonДобавитьМестоПоставки);
            this.layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl.Location = new System.Drawing.Point(0, 0);
            this.layoutControl.Name = "layoutControl";
            this.layoutControl.OptionsView.DrawItemBorders = true;
            this.layoutControl.OptionsView.ItemBorderColor = System.Drawing.Color.Transparent;
            this.layoutControl.Root = this.rootLayoutControlGroup;
            this.layoutControl.Size = new System.Drawing.Size(700, 280);
            this.layoutControl.TabIndex = 0;
            this.layoutControl.Text = "layoutControl";
            // 
            // simpleButtonДобавитьМестоПоставки
            // 
            this.simpleButtonДобавитьМестоПоставки.AutoWidthInLayoutControl = true;
            this.simpleButtonДобавитьМестоПоставки.Location = new System.Drawing.Point(3, 255);
            this.simpleButtonДобавитьМестоПоставки.Name = "simpleButtonДобавитьМестоПоставки";
            this.simpleButtonДобавитьМестоПоставки.Size = new System.Drawing.Size(210, 22);
            this.simpleButtonДобавитьМестоПоставки.StyleController = this.layoutControl;
            this.simpleButtonДобавитьМестоПоставки.TabIndex = 6;
            this.simpleButtonДобавитьМестоПоставки.Text = "Добавить место поставки";
            this.simpleButtonДобавитьМестоПоставки.Click += new System.EventHandler(this.simpleButtonДобавитьМестоПоставки_Click);
            // 
            // rootLayoutControlGroup
            // 
            this.rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.rootLayoutControlGroup.GroupBordersVisible = false;
            this.rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem1});
            this.rootLayoutControlGroup.Name = "rootLayoutControlGroup";
            this.rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.rootLayoutControlGroup.Size = new System.Drawing.Size(700, 280);
            this.rootLayoutControlGroup.Text = "Места поставки";
            this.rootLayoutControlGroup.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonДобавитьМестоПоставки;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.BottomLeft;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 252);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(698, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // местоПоставкиScrollableControl
            // 
            this.местоПоставкиScrollableControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.местоПоставкиScrollableControl.Location = new System.Drawing.Point(3, 3);
            this.местоПоставкиScrollableControl.MinimumSize = new System.Drawing.Size(650, 200);
            this.местоПоставкиScrollableControl.Name = "местоПоставкиScrollableControl";
            this.местоПоставкиScrollableControl.Size = new System.Drawing.Size(694, 248);
            this.местоПоставкиScrollableControl.TabIndex = 7;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.местоПоставкиScrollableControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(698, 252);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // МестоПоставкиListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.layoutControl);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.MaximumSize = new System.Drawing.Size(0, 280);
            this.MinimumSize = new System.Drawing.Size(700, 280);
            this.Name = "МестоПоставкиListControl";
            this.Size = new System.Drawing.Size(700, 280);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl)).EndInit();
            this.layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
