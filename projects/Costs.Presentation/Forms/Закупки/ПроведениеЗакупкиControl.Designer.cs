namespace Costs.Presentation.Forms.Закупки
{
    partial class ПроведениеЗакупкиControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEditНачальнаяЦена = new DevExpress.XtraEditors.TextEdit();
            this.заявкиGroup = new DevExpress.XtraEditors.GroupControl();
            this.РезультатGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.layoutControl5 = new DevExpress.XtraLayout.LayoutControl();
            this.датаПроведенияDateTime = new DevExpress.XtraEditors.DateEdit();
            this.антидемпинговыеМерыLabel = new DevExpress.XtraEditors.LabelControl();
            this.результатПроведенияComboBox = new System.Windows.Forms.ComboBox();
            this.номерПротоколаПроведенияTextBox = new Mirivex.Controls.MirivexTextBox();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.антидемпингLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem39 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem25 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.датаПроведенияControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem40 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.заявкиListControl = new Costs.Presentation.View.ListControls.ЗаявкиListControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditНачальнаяЦена.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.заявкиGroup)).BeginInit();
            this.заявкиGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.РезультатGroupControl)).BeginInit();
            this.РезультатGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).BeginInit();
            this.layoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.датаПроведенияDateTime.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.датаПроведенияDateTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.антидемпингLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.датаПроведенияControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEditНачальнаяЦена);
            this.layoutControl1.Controls.Add(this.заявкиGroup);
            this.layoutControl1.Controls.Add(this.РезультатGroupControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(821, 552);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEditНачальнаяЦена
            // 
            this.textEditНачальнаяЦена.Location = new System.Drawing.Point(97, 520);
            this.textEditНачальнаяЦена.MaximumSize = new System.Drawing.Size(100, 0);
            this.textEditНачальнаяЦена.Name = "textEditНачальнаяЦена";
            this.textEditНачальнаяЦена.Size = new System.Drawing.Size(100, 20);
            this.textEditНачальнаяЦена.StyleController = this.layoutControl1;
            this.textEditНачальнаяЦена.TabIndex = 96;
            // 
            // заявкиGroup
            // 
            this.заявкиGroup.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.заявкиGroup.AppearanceCaption.Options.UseFont = true;
            this.заявкиGroup.Controls.Add(this.заявкиListControl);
            this.заявкиGroup.Location = new System.Drawing.Point(12, 140);
            this.заявкиGroup.Name = "заявкиGroup";
            this.заявкиGroup.Size = new System.Drawing.Size(797, 376);
            this.заявкиGroup.TabIndex = 95;
            this.заявкиGroup.Text = "Заявки";
            // 
            // РезультатGroupControl
            // 
            this.РезультатGroupControl.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.РезультатGroupControl.Appearance.Options.UseFont = true;
            this.РезультатGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.РезультатGroupControl.AppearanceCaption.Options.UseFont = true;
            this.РезультатGroupControl.Controls.Add(this.layoutControl5);
            this.РезультатGroupControl.Location = new System.Drawing.Point(12, 12);
            this.РезультатGroupControl.MaximumSize = new System.Drawing.Size(0, 797);
            this.РезультатGroupControl.Name = "РезультатGroupControl";
            this.РезультатGroupControl.Size = new System.Drawing.Size(797, 124);
            this.РезультатGroupControl.TabIndex = 94;
            this.РезультатGroupControl.Text = "Результат проведения";
            // 
            // layoutControl5
            // 
            this.layoutControl5.Controls.Add(this.датаПроведенияDateTime);
            this.layoutControl5.Controls.Add(this.антидемпинговыеМерыLabel);
            this.layoutControl5.Controls.Add(this.результатПроведенияComboBox);
            this.layoutControl5.Controls.Add(this.номерПротоколаПроведенияTextBox);
            this.layoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl5.Location = new System.Drawing.Point(2, 23);
            this.layoutControl5.Name = "layoutControl5";
            this.layoutControl5.Root = this.layoutControlGroup2;
            this.layoutControl5.Size = new System.Drawing.Size(793, 99);
            this.layoutControl5.TabIndex = 113;
            this.layoutControl5.Text = "layoutControl5";
            // 
            // датаПроведенияDateTime
            // 
            this.датаПроведенияDateTime.EditValue = null;
            this.датаПроведенияDateTime.Location = new System.Drawing.Point(136, 12);
            this.датаПроведенияDateTime.MaximumSize = new System.Drawing.Size(132, 20);
            this.датаПроведенияDateTime.MinimumSize = new System.Drawing.Size(132, 20);
            this.датаПроведенияDateTime.Name = "датаПроведенияDateTime";
            this.датаПроведенияDateTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.датаПроведенияDateTime.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.датаПроведенияDateTime.Size = new System.Drawing.Size(132, 20);
            this.датаПроведенияDateTime.StyleController = this.layoutControl5;
            this.датаПроведенияDateTime.TabIndex = 114;
            // 
            // антидемпинговыеМерыLabel
            // 
            this.антидемпинговыеМерыLabel.AllowHtmlString = true;
            this.антидемпинговыеМерыLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.антидемпинговыеМерыLabel.Location = new System.Drawing.Point(12, 61);
            this.антидемпинговыеМерыLabel.Name = "антидемпинговыеМерыLabel";
            this.антидемпинговыеМерыLabel.Size = new System.Drawing.Size(317, 13);
            this.антидемпинговыеМерыLabel.StyleController = this.layoutControl5;
            this.антидемпинговыеМерыLabel.TabIndex = 112;
            this.антидемпинговыеМерыLabel.Text = "<color=50,150,50>Необходимо применить антидемпинговые меры (<href=st37>ст. 37 44-ФЗ</href><color=50,150,50>)";
            // 
            // результатПроведенияComboBox
            // 
            this.результатПроведенияComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.результатПроведенияComboBox.FormattingEnabled = true;
            this.результатПроведенияComboBox.Location = new System.Drawing.Point(136, 36);
            this.результатПроведенияComboBox.Name = "результатПроведенияComboBox";
            this.результатПроведенияComboBox.Size = new System.Drawing.Size(498, 21);
            this.результатПроведенияComboBox.TabIndex = 6;
            // 
            // номерПротоколаПроведенияTextBox
            // 
            this.номерПротоколаПроведенияTextBox.GroupSeparatorSymbol = null;
            this.номерПротоколаПроведенияTextBox.Location = new System.Drawing.Point(408, 12);
            this.номерПротоколаПроведенияTextBox.MaximumSize = new System.Drawing.Size(226, 20);
            this.номерПротоколаПроведенияTextBox.MinimumSize = new System.Drawing.Size(226, 20);
            this.номерПротоколаПроведенияTextBox.Name = "номерПротоколаПроведенияTextBox";
            this.номерПротоколаПроведенияTextBox.Size = new System.Drawing.Size(226, 20);
            this.номерПротоколаПроведенияTextBox.TabIndex = 5;
            this.номерПротоколаПроведенияTextBox.TextBoxType = default(Mirivex.Controls.MirivexTextBox.MirivexTextBoxType);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.антидемпингLayoutControlItem,
            this.layoutControlItem39,
            this.layoutControlItem38,
            this.emptySpaceItem39,
            this.emptySpaceItem25,
            this.датаПроведенияControlItem,
            this.emptySpaceItem40});
            this.layoutControlGroup2.Name = "layoutControlGroup1";
            this.layoutControlGroup2.Size = new System.Drawing.Size(793, 99);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // антидемпингLayoutControlItem
            // 
            this.антидемпингLayoutControlItem.Control = this.антидемпинговыеМерыLabel;
            this.антидемпингLayoutControlItem.Location = new System.Drawing.Point(0, 49);
            this.антидемпингLayoutControlItem.Name = "антидемпингLayoutControlItem";
            this.антидемпингLayoutControlItem.Size = new System.Drawing.Size(773, 30);
            this.антидемпингLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.антидемпингLayoutControlItem.TextVisible = false;
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.результатПроведенияComboBox;
            this.layoutControlItem39.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem39.MinSize = new System.Drawing.Size(144, 25);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Size = new System.Drawing.Size(626, 25);
            this.layoutControlItem39.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem39.Text = "Результат проведения:";
            this.layoutControlItem39.TextSize = new System.Drawing.Size(121, 13);
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.номерПротоколаПроведенияTextBox;
            this.layoutControlItem38.Location = new System.Drawing.Point(299, 0);
            this.layoutControlItem38.MaxSize = new System.Drawing.Size(327, 24);
            this.layoutControlItem38.MinSize = new System.Drawing.Size(327, 24);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(327, 24);
            this.layoutControlItem38.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem38.Text = "Номер протокола:";
            this.layoutControlItem38.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem38.TextSize = new System.Drawing.Size(92, 13);
            this.layoutControlItem38.TextToControlDistance = 5;
            // 
            // emptySpaceItem39
            // 
            this.emptySpaceItem39.AllowHotTrack = false;
            this.emptySpaceItem39.Location = new System.Drawing.Point(626, 24);
            this.emptySpaceItem39.MaxSize = new System.Drawing.Size(0, 25);
            this.emptySpaceItem39.MinSize = new System.Drawing.Size(10, 25);
            this.emptySpaceItem39.Name = "emptySpaceItem39";
            this.emptySpaceItem39.Size = new System.Drawing.Size(147, 25);
            this.emptySpaceItem39.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem39.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem25
            // 
            this.emptySpaceItem25.AllowHotTrack = false;
            this.emptySpaceItem25.Location = new System.Drawing.Point(626, 0);
            this.emptySpaceItem25.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem25.Name = "emptySpaceItem25";
            this.emptySpaceItem25.Size = new System.Drawing.Size(147, 24);
            this.emptySpaceItem25.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem25.TextSize = new System.Drawing.Size(0, 0);
            // 
            // датаПроведенияControlItem
            // 
            this.датаПроведенияControlItem.Control = this.датаПроведенияDateTime;
            this.датаПроведенияControlItem.Location = new System.Drawing.Point(0, 0);
            this.датаПроведенияControlItem.Name = "датаПроведенияControlItem";
            this.датаПроведенияControlItem.Size = new System.Drawing.Size(260, 24);
            this.датаПроведенияControlItem.Text = "Дата проведения:";
            this.датаПроведенияControlItem.TextSize = new System.Drawing.Size(121, 13);
            // 
            // emptySpaceItem40
            // 
            this.emptySpaceItem40.AllowHotTrack = false;
            this.emptySpaceItem40.Location = new System.Drawing.Point(260, 0);
            this.emptySpaceItem40.MaxSize = new System.Drawing.Size(39, 24);
            this.emptySpaceItem40.MinSize = new System.Drawing.Size(39, 24);
            this.emptySpaceItem40.Name = "emptySpaceItem40";
            this.emptySpaceItem40.Size = new System.Drawing.Size(39, 24);
            this.emptySpaceItem40.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem40.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(821, 552);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.РезультатGroupControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 128);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(758, 128);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(801, 128);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.заявкиGroup;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 128);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(801, 380);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEditНачальнаяЦена;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 508);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(801, 24);
            this.layoutControlItem3.Text = "Начальная цена";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(82, 13);
            // 
            // заявкиListControl
            // 
            this.заявкиListControl.AddActionSupported = true;
            this.заявкиListControl.AddCopyActionSupported = true;
            this.заявкиListControl.DeleteActionSupported = true;
            this.заявкиListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.заявкиListControl.Location = new System.Drawing.Point(2, 23);
            this.заявкиListControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.заявкиListControl.MinimumSize = new System.Drawing.Size(303, 65);
            this.заявкиListControl.Name = "заявкиListControl";
            this.заявкиListControl.OpenActionSupported = true;
            this.заявкиListControl.Size = new System.Drawing.Size(793, 351);
            this.заявкиListControl.TabIndex = 10;
            this.заявкиListControl.УсловноеФорматированиеVisible = true;
            // 
            // ПроведениеЗакупкиControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "ПроведениеЗакупкиControl";
            this.Size = new System.Drawing.Size(821, 552);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditНачальнаяЦена.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.заявкиGroup)).EndInit();
            this.заявкиGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.РезультатGroupControl)).EndInit();
            this.РезультатGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl5)).EndInit();
            this.layoutControl5.ResumeLayout(false);
            this.layoutControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.датаПроведенияDateTime.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.датаПроведенияDateTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.антидемпингLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.датаПроведенияControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.GroupControl РезультатGroupControl;
        private DevExpress.XtraLayout.LayoutControl layoutControl5;
        private DevExpress.XtraEditors.DateEdit датаПроведенияDateTime;
        private DevExpress.XtraEditors.LabelControl антидемпинговыеМерыLabel;
        private System.Windows.Forms.ComboBox результатПроведенияComboBox;
        private Mirivex.Controls.MirivexTextBox номерПротоколаПроведенияTextBox;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem антидемпингLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem39;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem25;
        private DevExpress.XtraLayout.LayoutControlItem датаПроведенияControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem40;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.GroupControl заявкиGroup;
        private Costs.Presentation.View.ListControls.ЗаявкиListControl заявкиListControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEditНачальнаяЦена;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
    }
}
