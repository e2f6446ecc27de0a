namespace Costs.Presentation.Forms.Закупки.Извещения.КритерииОценки.Нестоимостной
{
	partial class НестоимостнойКритерийForm
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) { components.Dispose(); }
			}
			base.Dispose(disposing);
		}
		#region Windows Form Designer generated code
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditКодКритерия;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemКодКритерия;
		private DevExpress.XtraEditors.TextEdit textEditЗначениеКритерия;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЗначениеКритерия;
		private DevExpress.XtraEditors.TextEdit textEditЗначениеКритерияДо25;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЗначениеКритерияДо25;
		private DevExpress.XtraEditors.TextEdit textEditЗначениеКритерияОт25;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemЗначениеКритерияОт25;
		private ПоказательНестоимостногоКритерияListControl показателиListControl;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemПоказатели;
		private DevExpress.XtraEditors.MemoEdit memoEditДопИнфо;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItemДопИнфо;

		private void InitializeComponent()
		{
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.comboBoxEditКодКритерия = new DevExpress.XtraEditors.ComboBoxEdit();
			this.textEditЗначениеКритерия = new DevExpress.XtraEditors.TextEdit();
			this.textEditЗначениеКритерияДо25 = new DevExpress.XtraEditors.TextEdit();
			this.textEditЗначениеКритерияОт25 = new DevExpress.XtraEditors.TextEdit();
			this.показателиListControl = new ПоказательНестоимостногоКритерияListControl();
			this.memoEditДопИнфо = new DevExpress.XtraEditors.MemoEdit();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItemКодКритерия = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemЗначениеКритерия = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemЗначениеКритерияДо25 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemЗначениеКритерияОт25 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemПоказатели = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItemДопИнфо = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).BeginInit();
			this.buttonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditКодКритерия.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditЗначениеКритерия.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditЗначениеКритерияДо25.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditЗначениеКритерияОт25.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditДопИнфо.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодКритерия)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗначениеКритерия)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗначениеКритерияДо25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗначениеКритерияОт25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПоказатели)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДопИнфо)).BeginInit();
			this.SuspendLayout();
			//
			// buttonPanel
			//
			this.buttonPanel.Location = new System.Drawing.Point(0, 468);
			this.buttonPanel.Size = new System.Drawing.Size(656, 45);
			//
			// layoutControl1
			//
			this.layoutControl1.Controls.Add(this.comboBoxEditКодКритерия);
			this.layoutControl1.Controls.Add(this.textEditЗначениеКритерия);
			this.layoutControl1.Controls.Add(this.textEditЗначениеКритерияДо25);
			this.layoutControl1.Controls.Add(this.textEditЗначениеКритерияОт25);
			this.layoutControl1.Controls.Add(this.показателиListControl);
			this.layoutControl1.Controls.Add(this.memoEditДопИнфо);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(656, 468);
			this.layoutControl1.TabIndex = 1000;
			this.layoutControl1.Text = "layoutControl1";
			//
			// comboBoxEditКодКритерия
			//
			this.comboBoxEditКодКритерия.Location = new System.Drawing.Point(196, 22);
			this.comboBoxEditКодКритерия.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditКодКритерия.Size = new System.Drawing.Size(448, 20);
			this.comboBoxEditКодКритерия.StyleController = this.layoutControl1;
			this.comboBoxEditКодКритерия.Name = "comboBoxEditКодКритерия";
			this.comboBoxEditКодКритерия.TabIndex = 4;
			//
			// textEditЗначениеКритерия
			//
			this.textEditЗначениеКритерия.Location = new System.Drawing.Point(196, 56);
			this.textEditЗначениеКритерия.Size = new System.Drawing.Size(448, 20);
			this.textEditЗначениеКритерия.StyleController = this.layoutControl1;
			this.textEditЗначениеКритерия.Name = "textEditЗначениеКритерия";
			this.textEditЗначениеКритерия.TabIndex = 5;
			//
			// textEditЗначениеКритерияДо25
			//
			this.textEditЗначениеКритерияДо25.Location = new System.Drawing.Point(196, 90);
			this.textEditЗначениеКритерияДо25.Size = new System.Drawing.Size(448, 20);
			this.textEditЗначениеКритерияДо25.StyleController = this.layoutControl1;
			this.textEditЗначениеКритерияДо25.Name = "textEditЗначениеКритерияДо25";
			this.textEditЗначениеКритерияДо25.TabIndex = 6;
			//
			// textEditЗначениеКритерияОт25
			//
			this.textEditЗначениеКритерияОт25.Location = new System.Drawing.Point(196, 124);
			this.textEditЗначениеКритерияОт25.Size = new System.Drawing.Size(448, 20);
			this.textEditЗначениеКритерияОт25.StyleController = this.layoutControl1;
			this.textEditЗначениеКритерияОт25.Name = "textEditЗначениеКритерияОт25";
			this.textEditЗначениеКритерияОт25.TabIndex = 7;
			//
			// показателиListControl
			//
			this.показателиListControl.AddActionSupported = true;
			this.показателиListControl.AddCopyActionSupported = true;
			this.показателиListControl.DeleteActionSupported = true;
			this.показателиListControl.OpenActionSupported = true;
			this.показателиListControl.Location = new System.Drawing.Point(12, 158);
			this.показателиListControl.MinimumSize = new System.Drawing.Size(303, 65);
			this.показателиListControl.Size = new System.Drawing.Size(632, 180);
			this.показателиListControl.Name = "показателиListControl";
			this.показателиListControl.TabIndex = 8;
			//
			// memoEditДопИнфо
			//
			this.memoEditДопИнфо.Location = new System.Drawing.Point(196, 352);
			this.memoEditДопИнфо.MaximumSize = new System.Drawing.Size(0, 100);
			this.memoEditДопИнфо.MinimumSize = new System.Drawing.Size(0, 100);
			this.memoEditДопИнфо.Size = new System.Drawing.Size(448, 100);
			this.memoEditДопИнфо.StyleController = this.layoutControl1;
			this.memoEditДопИнфо.Name = "memoEditДопИнфо";
			this.memoEditДопИнфо.TabIndex = 9;
			//
			// layoutControlGroup1
			//
			this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.layoutControlGroup1.GroupBordersVisible = false;
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItemКодКритерия,
			this.layoutControlItemЗначениеКритерия,
			this.layoutControlItemЗначениеКритерияДо25,
			this.layoutControlItemЗначениеКритерияОт25,
			this.layoutControlItemПоказатели,
			this.layoutControlItemДопИнфо});
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Size = new System.Drawing.Size(656, 468);
			this.layoutControlGroup1.TextVisible = false;
			//
			// layoutControlItemКодКритерия
			//
			this.layoutControlItemКодКритерия.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemКодКритерия.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemКодКритерия.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItemКодКритерия.Control = this.comboBoxEditКодКритерия;
			this.layoutControlItemКодКритерия.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItemКодКритерия.Name = "layoutControlItemКодКритерия";
			this.layoutControlItemКодКритерия.Size = new System.Drawing.Size(636, 34);
			this.layoutControlItemКодКритерия.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemКодКритерия.Text = "Критерий оценки";
			this.layoutControlItemКодКритерия.TextSize = new System.Drawing.Size(181, 13);
			//
			// layoutControlItemЗначениеКритерия
			//
			this.layoutControlItemЗначениеКритерия.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemЗначениеКритерия.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemЗначениеКритерия.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItemЗначениеКритерия.Control = this.textEditЗначениеКритерия;
			this.layoutControlItemЗначениеКритерия.Location = new System.Drawing.Point(0, 34);
			this.layoutControlItemЗначениеКритерия.Name = "layoutControlItemЗначениеКритерия";
			this.layoutControlItemЗначениеКритерия.Size = new System.Drawing.Size(636, 34);
			this.layoutControlItemЗначениеКритерия.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemЗначениеКритерия.Text = "Значимость критерия, %";
			this.layoutControlItemЗначениеКритерия.TextSize = new System.Drawing.Size(181, 13);
			//
			// layoutControlItemЗначениеКритерияДо25
			//
			this.layoutControlItemЗначениеКритерияДо25.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemЗначениеКритерияДо25.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemЗначениеКритерияДо25.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItemЗначениеКритерияДо25.Control = this.textEditЗначениеКритерияДо25;
			this.layoutControlItemЗначениеКритерияДо25.Location = new System.Drawing.Point(0, 68);
			this.layoutControlItemЗначениеКритерияДо25.Name = "layoutControlItemЗначениеКритерияДо25";
			this.layoutControlItemЗначениеКритерияДо25.Size = new System.Drawing.Size(636, 34);
			this.layoutControlItemЗначениеКритерияДо25.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemЗначениеКритерияДо25.Text = "Значимость до 25%";
			this.layoutControlItemЗначениеКритерияДо25.TextSize = new System.Drawing.Size(181, 13);
			//
			// layoutControlItemЗначениеКритерияОт25
			//
			this.layoutControlItemЗначениеКритерияОт25.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemЗначениеКритерияОт25.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemЗначениеКритерияОт25.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.layoutControlItemЗначениеКритерияОт25.Control = this.textEditЗначениеКритерияОт25;
			this.layoutControlItemЗначениеКритерияОт25.Location = new System.Drawing.Point(0, 102);
			this.layoutControlItemЗначениеКритерияОт25.Name = "layoutControlItemЗначениеКритерияОт25";
			this.layoutControlItemЗначениеКритерияОт25.Size = new System.Drawing.Size(636, 34);
			this.layoutControlItemЗначениеКритерияОт25.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemЗначениеКритерияОт25.Text = "Значимость от 25%";
			this.layoutControlItemЗначениеКритерияОт25.TextSize = new System.Drawing.Size(181, 13);
			//
			// layoutControlItemПоказатели
			//
			this.layoutControlItemПоказатели.Control = this.показателиListControl;
			this.layoutControlItemПоказатели.Location = new System.Drawing.Point(0, 136);
			this.layoutControlItemПоказатели.Name = "layoutControlItemПоказатели";
			this.layoutControlItemПоказатели.Size = new System.Drawing.Size(636, 194);
			this.layoutControlItemПоказатели.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemПоказатели.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItemПоказатели.TextVisible = false;
			//
			// layoutControlItemДопИнфо
			//
			this.layoutControlItemДопИнфо.AppearanceItemCaption.Options.UseTextOptions = true;
			this.layoutControlItemДопИнфо.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
			this.layoutControlItemДопИнфо.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this.layoutControlItemДопИнфо.Control = this.memoEditДопИнфо;
			this.layoutControlItemДопИнфо.Location = new System.Drawing.Point(0, 330);
			this.layoutControlItemДопИнфо.Name = "layoutControlItemДопИнфо";
			this.layoutControlItemДопИнфо.Size = new System.Drawing.Size(636, 114);
			this.layoutControlItemДопИнфо.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 10, 0);
			this.layoutControlItemДопИнфо.Text = "Дополнительная информация";
			this.layoutControlItemДопИнфо.TextSize = new System.Drawing.Size(181, 13);
			//
			// НестоимостнойКритерийForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(656, 513);
			this.Controls.Add(this.layoutControl1);
			this.MinimumSize = new System.Drawing.Size(672, 552);
			this.Name = "НестоимостнойКритерийForm";
			this.Text = "";
			this.Controls.SetChildIndex(this.buttonPanel, 0);
			this.Controls.SetChildIndex(this.layoutControl1, 0);
			((System.ComponentModel.ISupportInitialize)(this.buttonPanel)).EndInit();
			this.buttonPanel.ResumeLayout(false);
			this.buttonPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditКодКритерия.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditЗначениеКритерия.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditЗначениеКритерияДо25.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditЗначениеКритерияОт25.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.memoEditДопИнфо.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemКодКритерия)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗначениеКритерия)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗначениеКритерияДо25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemЗначениеКритерияОт25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemПоказатели)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItemДопИнфо)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
